// Stand-in for the rest of the Twitter plug-in (not its code): only the types that
// TwitterCallback's delegates name.
namespace Twitter {
	public class RequestTokenResponse { }

	public class AccessTokenResponse { }
}
