using UnityEngine;
using System.Collections;

public class baslikgetir : MonoBehaviour
{
	public string url;
	public GUIText baslik; //guitext
	public GUITexture kapat;
	public GUITexture indir;
	public GUITexture resim;
	public GUIText loading;
	public object link;
	public object resimurl;
	public Texture2D oyla;

	public IEnumerator Start () {
	url = "http://www.gamehost.example/baslikcarparking.txt";

		if (CheckForInternetConnection() == false){
		Application.LoadLevel("anasayfa");
		}
		
		
		else{
		WWW www = new WWW(url);
		yield return www;
		
		string metin = www.text;
		string[] kelime2 = metin.Split(","[0]);
		if (www.error != null || kelime2.Length < 4){
		Application.LoadLevel("anasayfa");
		yield break;
		}
		
		baslik.text = kelime2[0];
		
		if (kelime2[3]=="kapat"){
			Application.LoadLevel("anasayfa");
		}
		else if (kelime2[3]=="oyla"){
			indir.texture=oyla;
			baslik.text="Please support us by giving 5 stars";
		}
		
		resimurl = kelime2[1];
		link = kelime2[2];
		StartCoroutine (resimdoldur());
		}
		
		

	}

	public void Update () {
		Rect resimInset = resim.guiTexture.pixelInset;
		resimInset.x = Screen.width/2 - resimInset.width/2;
		resimInset.y = Screen.height/2 - resimInset.height/2 + 10;
		resimInset.width = Screen.width/1.55f;
		resimInset.height = Screen.height/1.6f;
		resim.guiTexture.pixelInset = resimInset;
		
		Rect indirInset = indir.guiTexture.pixelInset;
		indirInset.x = Screen.width/2 - (10+ indirInset.width) ;
		indir.guiTexture.pixelInset = indirInset;
		
		Rect kapatInset = kapat.guiTexture.pixelInset;
		kapatInset.x = Screen.width/2 + 10;
		kapat.guiTexture.pixelInset = kapatInset;
		
		
		
	   Touch[] touches = Input.touches;
	   for (int i = 0; i < touches.Length; i++) {
	      if (indir.guiTexture.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began) {
	        Application.OpenURL((string)link);
	      }
	       if (kapat.guiTexture.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began) {
	       loading.active= true;
	       resim.active=false;
	       indir.active=false;
	       kapat.active=false;
	       baslik.active=false;
	       Application.LoadLevel("anasayfa");
	       
	      }
	    }
	}

	public IEnumerator resimdoldur(){
	WWW www = new WWW((string)resimurl);
	       yield return www;
	       resim.guiTexture.texture=www.texture;
	       loading.active= false;
	       resim.active=true;
	       indir.active=true;
	       kapat.active=true;
	       baslik.active=true;
	    
	}

	public bool CheckForInternetConnection(){
	  System.Net.WebClient webClient = null;
	  System.IO.Stream stream = null;
	  try {
	    webClient = new System.Net.WebClient();
	    stream = webClient.OpenRead("http://www.gamehost.example/baslikcarparking.txt");
	    return true;
	  } catch (System.Exception) {
	    return false;
	  } finally {
	    if (webClient != null)
	      webClient.Dispose();
	      if (stream != null)
	      stream.Dispose();
	  }
	}
}
