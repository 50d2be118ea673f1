/*
 * Shows the current question's picture from Art/<category name>/<picture>, clears the static
 * isCorrect flag, and switches to the done layout if the question is already solved.
 */
using UnityEngine;

public class LoadGambar : MonoBehaviour {
	public static string[] itemCorrect;
	public static string[] itemAlmost;
	public static string itemName;
	public static bool isCorrect;
	private SpriteRenderer spRender;
	public AnswerCheck scriptAnswer;
	// Use this for initialization
	void Start () {
		isCorrect = false;
		spRender = gameObject.GetComponent<SpriteRenderer> ();
		spRender.sprite = Resources.Load<Sprite>("Art/" + SetUpGame.currKat.itemName + "/" +SetUpGame.currSoal.itemPic);
		if (SetUpGame.currSoal.boolDone)
			scriptAnswer.doneTemplate ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
