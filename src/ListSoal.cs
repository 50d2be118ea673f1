/*
 * Builds the quiz tree of categories, levels and questions from an XML resource and merges it into
 * the saved progress held in SetUpGame.KategoriItems. LoadXML reads the bundled file,
 * ProcessQuizzes turns each kategori, level and soal element into items, and checkNewQuiz appends
 * what the save lacks and carries saved progress onto the freshly parsed objects. The static
 * isXMLLoaded flag, set at the end of the merge, makes later LoadXML calls do nothing. A short web
 * request made afterwards only decides which debug message is logged.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System;
using System.IO;
using UnityEngine.UI;
using System.Net;

public class ListSoal : MonoBehaviour {

	/// <summary>
	/// Static, so it survives scene changes; changeBoolLoaded can clear it to allow another load.
	/// </summary>
	public static bool isXMLLoaded = false;

	public static List<KategoriItem> KategoriItems = new List<KategoriItem> ();
	/// <summary>
	/// Gets the same list reference as KategoriItems after parsing, not a copy.
	/// </summary>
	public static List<KategoriItem> KategoriItemsOri = new List<KategoriItem> ();

	public void LoadXML(){
		if (!isXMLLoaded) {
			loadFromFile ();

			// The response only chooses the log message below; an empty string means the request
			// failed or returned a status outside 2xx.
			string html =GetHtmlFromUri("http://google.com");

			if (html == string.Empty)
				Debug.Log ("from file");
			else if (html.Contains ("schema.org/WebPage"))
				Debug.Log ("from web");
			else
				Debug.Log ("from web2");
		}
		
	}

	public void changeBoolLoaded(bool newLoaded){
		isXMLLoaded = newLoaded;
	}

	public bool getLoaded(){
		return isXMLLoaded;
	}

	void loadFromFile(){
		TextAsset textAsset = (TextAsset)Resources.Load("SoalXML/ListSoal");
		if (textAsset.text != null) {
			XmlDocument xmlDoc = new XmlDocument (); // xmlDoc is the new xml document.
			// A null XmlResolver stops the parser from fetching external resources the document
			// refers to, such as a DTD.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml (textAsset.text);
			ProcessQuizzes (xmlDoc.SelectNodes ("ListSoal/kategori"));
		} else {
			Debug.Log("ERROR XML LOAD");
		}
	}

	IEnumerator loadFromWeb(){
		// Same parsing path as loadFromFile, but the XML comes from SetUpGame.loadXMLURL and is
		// used only when the request reports no error.
		string url = SetUpGame.loadXMLURL;
		WWW www = new WWW (url);

		while (!www.isDone){
			if(www.progress == 0.9f){
			}
		}
		Debug.Log(www.isDone + " isDone");

		yield return www;
		if (www.error == null) {
			XmlDocument xmlDoc = new XmlDocument (); // xmlDoc is the new xml document.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml (www.text);
			ProcessQuizzes (xmlDoc.SelectNodes ("ListSoal/kategori"));
		}
	}

	void ProcessQuizzes(XmlNodeList nodes){
		KategoriItem katItem = new KategoriItem (0, string.Empty, string.Empty, string.Empty);
		LevelItem lvlItem = new LevelItem (0, string.Empty, 0, 0);
		foreach (XmlNode katNode in nodes) {
			if (katNode.Attributes.GetNamedItem ("id").Value != null) {
				// Convert.ToInt16 accepts only -32768 to 32767; a larger id throws
				// OverflowException.
				int idKat = Convert.ToInt16 (katNode.Attributes.GetNamedItem ("id").Value);
				string nameKat = katNode.Attributes.GetNamedItem ("name").Value;
				string picKat = katNode.Attributes.GetNamedItem ("pic").Value;
				// Replace turns the two characters backslash and n written in the attribute into a
				// real line break.
				string descKat = katNode.Attributes.GetNamedItem ("desc").Value.Replace("\\n", "\n");
				Debug.Log ("kategori " + nameKat);
				katItem = new KategoriItem (idKat, nameKat, picKat, descKat);
				// Items are appended to the static list, which is not cleared here; the
				// isXMLLoaded guard keeps a second LoadXML from adding them again.
				KategoriItems.Add (katItem);
				foreach (XmlNode lvlNode in katNode.SelectNodes("level")) {
					if (lvlNode.Attributes.GetNamedItem ("id").Value != null) {
						int idLvl = Convert.ToInt16 (lvlNode.Attributes.GetNamedItem ("id").Value);
						string nameLvl = lvlNode.Attributes.GetNamedItem ("name").Value;
						int minLvl = Convert.ToInt16 (lvlNode.Attributes.GetNamedItem ("min").Value);
						Debug.Log ("level " + nameKat + nameLvl);
						lvlItem = new LevelItem (idLvl, nameLvl, idKat, minLvl);
						katItem.LevelItems.Add (lvlItem);
						foreach (XmlNode soalNode in lvlNode.SelectNodes("soal")) {
							if (soalNode.Attributes.GetNamedItem ("id").Value != null) {
								int idSoal = Convert.ToInt16 (soalNode.Attributes.GetNamedItem ("id").Value);
								string nameSoal = soalNode.Attributes.GetNamedItem ("name").Value.Replace("\\n", "\n");
								string picSoal = soalNode.Attributes.GetNamedItem ("pic").Value;
								string reveal = soalNode.Attributes.GetNamedItem ("reveal").Value.Replace("\\n", "\n");
								string clue = soalNode.Attributes.GetNamedItem ("clue").Value.Replace("\\n", "\n");
								// Answers are separated by semicolons, e.g. "a;b" gives two
								// entries; almost is split the same way.
								string[] correct = soalNode.Attributes.GetNamedItem ("correct").Value.Split (';');
								string[] almost = soalNode.Attributes.GetNamedItem ("almost").Value.Split (';');
								Debug.Log ("soal " + nameKat + nameLvl + nameSoal);
								lvlItem.SoalItems.Add (new SoalItem (idSoal, nameSoal, picSoal, idKat, idLvl, correct, almost, reveal, clue)); 
							}
						}
					}
				}
			}
		}

		KategoriItemsOri = KategoriItems;

		Debug.Log ("processquiz");
		checkNewQuiz ();
	}

	/// <summary>
	/// Entries are matched by list index, not by id, so reordering the XML would pair saved
	/// progress with different items.
	/// </summary>
	void checkNewQuiz(){
		// First pass appends categories, levels and questions beyond the saved counts, so every
		// index used below exists on both sides; e.g. 3 saved and 4 parsed categories appends
		// index 3.
		if (KategoriItems.Count != SetUpGame.KategoriItems.Count) {
			for (int i = SetUpGame.KategoriItems.Count; i < KategoriItems.Count; i++) {
				SetUpGame.KategoriItems.Add (KategoriItems [i]);
			}
		}
		for (int i = 0; i < KategoriItems.Count; i++) {
			if (KategoriItems [i].LevelItems.Count != SetUpGame.KategoriItems [i].LevelItems.Count) {
				for (int j = SetUpGame.KategoriItems [i].LevelItems.Count; j < KategoriItems [i].LevelItems.Count; j++) {
					SetUpGame.KategoriItems [i].LevelItems.Add (KategoriItems [i].LevelItems [j]);
				}
			}

			for (int j = 0; j < KategoriItems [i].LevelItems.Count; j++) {
				if (KategoriItems [i].LevelItems [j].SoalItems.Count != SetUpGame.KategoriItems [i].LevelItems [j].SoalItems.Count) {
					for (int k = SetUpGame.KategoriItems [i].LevelItems [j].SoalItems.Count; k < KategoriItems [i].LevelItems [j].SoalItems.Count; k++) {
						SetUpGame.KategoriItems [i].LevelItems [j].SoalItems.Add (KategoriItems [i].LevelItems [j].SoalItems [k]);
					}
				}
			}
		}

		// Second pass copies saved clue, reveal, done, attempt and done flags onto the parsed
		// objects, then replaces the saved entries with them, so text and answers come from the
		// XML while progress comes from the save.
		for (int i = 0; i < KategoriItems.Count; i++) {
			for (int j = 0; j < KategoriItems [i].LevelItems.Count; j++) {
				for (int k = 0; k < KategoriItems [i].LevelItems [j].SoalItems.Count; k++) {
					KategoriItems [i].LevelItems [j].SoalItems [k].boolClue = SetUpGame.KategoriItems [i].LevelItems [j].SoalItems [k].boolClue;
					KategoriItems [i].LevelItems [j].SoalItems [k].boolReveal = SetUpGame.KategoriItems [i].LevelItems [j].SoalItems [k].boolReveal;
					KategoriItems [i].LevelItems [j].SoalItems [k].boolDone = SetUpGame.KategoriItems [i].LevelItems [j].SoalItems [k].boolDone;
					KategoriItems [i].LevelItems [j].SoalItems [k].itemAttempt = SetUpGame.KategoriItems [i].LevelItems [j].SoalItems [k].itemAttempt;
					SetUpGame.KategoriItems [i].LevelItems [j].SoalItems [k] = KategoriItems [i].LevelItems [j].SoalItems [k];
				}
				SetUpGame.KategoriItems [i].LevelItems [j].SoalItems = KategoriItems [i].LevelItems [j].SoalItems;
				KategoriItems [i].LevelItems [j].itemDone = SetUpGame.KategoriItems [i].LevelItems [j].itemDone;
				SetUpGame.KategoriItems [i].LevelItems [j] = KategoriItems [i].LevelItems [j];

			}
			SetUpGame.KategoriItems [i].LevelItems = KategoriItems [i].LevelItems;
			KategoriItems [i].itemDone = SetUpGame.KategoriItems [i].itemDone;
			SetUpGame.KategoriItems [i] = KategoriItems [i];
		}

		isXMLLoaded = true;
	}

	public  string GetHtmlFromUri(string  resource){
		string html = string.Empty;
		HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
		try{
			using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse()){
				// Statuses 200 to 298 count as success, e.g. 204 passes; anything else leaves the
				// result empty.
				bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
				if (isSuccess)
				{
					using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
					{
						//Only the first 200 characters are read so the
						//entire html document need not be parsed
						char[] cs = new char[200];
						int read = reader.Read(cs, 0, cs.Length);
						for (int i = 0; i < read; i++){
							html +=cs[i];
						}
					}
				}
			}
		}catch{
			// Any exception, such as no network, yields an empty string instead of propagating.
			return string.Empty;
		}
		return html;
	}
}
