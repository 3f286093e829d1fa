/*
 * Shows a remotely configured promotion screen, falling back to the anasayfa scene when the text
 * file can't be reached or read. Start parses the file and starts resimdoldur, which loads the
 * image and reveals the hidden elements; Update lays them out and handles taps.
 */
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
	public string link;
	public string resimurl;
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
		string[] kelimeler = metin.Split(',');
		// A reply with fewer than four comma-separated fields, such as "a,b,c", also returns to
		// anasayfa before any field is indexed.
		if (www.error != null || kelimeler.Length < 4){
		Application.LoadLevel("anasayfa");
		yield break;
		}
		
		baslik.text = kelimeler[0];
		
		// Field 3 picks the mode: "kapat" loads anasayfa, "oyla" swaps the button texture and
		// title for a rating request.
		if (kelimeler[3]=="kapat"){
			Application.LoadLevel("anasayfa");
		}
		else if (kelimeler[3]=="oyla"){
			indir.texture=oyla;
			baslik.text="Please support us by giving 5 stars";
		}
		
		resimurl = kelimeler[1];
		link = kelimeler[2];
		StartCoroutine (resimdoldur());
		}
		
		

	}

	public void Update () {
		// Position uses the size left from the previous frame: on a 1550-pixel-wide screen the
		// width becomes 1000, so on the next frame x is 775 - 500 = 275.
		Rect resimInset = resim.pixelInset;
		resimInset.x = Screen.width/2 - resimInset.width/2;
		resimInset.y = Screen.height/2 - resimInset.height/2 + 10;
		resimInset.width = Screen.width/1.55f;
		resimInset.height = Screen.height/1.6f;
		resim.pixelInset = resimInset;
		
		Rect indirInset = indir.pixelInset;
		indirInset.x = Screen.width/2 - (10+ indirInset.width) ;
		indir.pixelInset = indirInset;
		
		Rect kapatInset = kapat.pixelInset;
		kapatInset.x = Screen.width/2 + 10;
		kapat.pixelInset = kapatInset;
		
		
		
	   // Only touches in their Began phase count, so a held finger fires each button once.
	   Touch[] touches = Input.touches;
	   for (int i = 0; i < touches.Length; i++) {
	      if (indir.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began) {
	        Application.OpenURL(link);
	      }
	       if (kapat.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began) {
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
	WWW www = new WWW(resimurl);
	       yield return www;
	       resim.texture=www.texture;
	       loading.active= false;
	       resim.active=true;
	       indir.active=true;
	       kapat.active=true;
	       baslik.active=true;
	    
	}

	/// <summary>
	/// Opens the same text file synchronously; any exception means false, and the client and stream
	/// are disposed either way.
	/// </summary>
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
