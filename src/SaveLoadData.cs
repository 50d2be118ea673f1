/*
 * Persists progress with BinaryFormatter in two files under Application.persistentDataPath:
 * QuizU.np holds SetUpGame.UData and QuizC.np holds SetUpGame.KategoriItems. LoadData restores
 * both, lets the XML merge refresh the quiz content, and saves the merged result.
 */
using System.IO;
using System;
using UnityEngine;
using System.Collections.Generic;

public class SaveLoadData {

	private string DeviceIDnow;
	public SaveLoadData(){
	}

	public static void SaveData(){
		SaveDataUser ();
		SaveDataKat ();
	}

	public static void SaveDataUser(){
		// Exceptions are caught and ignored, so a failed write does not reach the caller.
		try{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using FileStream file = File.Create(Application.persistentDataPath + "/QuizU.np");
			bf.Serialize(file, SetUpGame.UData);
		}catch(Exception){
			
		}
	}

	public static void SaveDataKat(){
		try{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using FileStream file = File.Create(Application.persistentDataPath + "/QuizC.np");
			bf.Serialize(file, SetUpGame.KategoriItems);
		}catch(Exception){
			
		}
	}

	public static void LoadData(ListSoal list){
		LoadDataUser();
		LoadDataKat ();
		// Order matters: LoadXML merges against the progress just loaded into
		// SetUpGame.KategoriItems, and the final SaveData writes the merged tree back.
		list.LoadXML ();
		SaveData ();
	}

	public static void LoadDataUser(){	
		// With no file the existing SetUpGame value is kept; loading has no try, so an unreadable
		// file throws to the caller.
		if (File.Exists(Application.persistentDataPath + "/QuizU.np")){
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using FileStream file = File.Open(Application.persistentDataPath + "/QuizU.np", FileMode.Open);
			SetUpGame.UData = (UserData)bf.Deserialize(file);
		}
	}

	public static void LoadDataKat(){	
		if (File.Exists(Application.persistentDataPath + "/QuizC.np")){
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using FileStream file = File.Open(Application.persistentDataPath + "/QuizC.np", FileMode.Open);
			SetUpGame.KategoriItems = (List<KategoriItem>)bf.Deserialize(file);
		}
	}

}
