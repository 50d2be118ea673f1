/*
 * Declares callback signatures that report success for token requests and tweet posts, passing
 * each token response along.
 */
namespace Twitter
{
    public delegate void AccessTokenCallback(
        bool success,
        AccessTokenResponse response);

    public delegate void RequestTokenCallback(
        bool success,
        RequestTokenResponse response);

    public delegate void PostTweetCallback(
        bool success);
}
