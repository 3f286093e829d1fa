/*
 * Checks connectivity at start, returning to anasayfa if a public web page can't be opened,
 * otherwise hiding the loading text and showing the image, buttons and title. Update keeps the
 * image centred and the two buttons placed on either side of the screen middle.
 */
using UnityEngine;

public class ortala : MonoBehaviour
{
	public Transform resim;
	public Transform indir;
	public Transform kapat;
	public GUIText baslik;
	public GUIText loading;


	public void Start () {
	if (CheckForInternetConnection() == false){
		Application.LoadLevel("anasayfa");
		}
		
		else {
	loading.active= false;
	       resim.active=true;
	       indir.active=true;
	       kapat.active=true;
	       baslik.active=true;
	       }

	}

	public bool CheckForInternetConnection(){
	  System.Net.WebClient webClient = null;
	  System.IO.Stream stream = null;
	  try {
	    webClient = new System.Net.WebClient();
	    // Any exception from opening the request counts as no connection; the request runs
	    // synchronously, so Start waits for it to open or fail.
	    stream = webClient.OpenRead("http://www.google.com");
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

	public void Update () {

		Rect resimInset = resim.guiTexture.pixelInset;
		resimInset.x = Screen.width/2 - resimInset.width/2;
		resimInset.y = Screen.height/2 - resimInset.height/2 + 10;
		resimInset.width = Screen.width/1.4f;
		resimInset.height = Screen.height/1.6f;
		resim.guiTexture.pixelInset = resimInset;
		
		Rect indirInset = indir.guiTexture.pixelInset;
		indirInset.x = Screen.width/2 - (10+ indirInset.width) ;
		indir.guiTexture.pixelInset = indirInset;
		
		Rect kapatInset = kapat.guiTexture.pixelInset;
		kapatInset.x = Screen.width/2 + 10;
		kapat.guiTexture.pixelInset = kapatInset;
		
	}
}
