/*
 * Shows a loading caption in the language stored under the "dil" preference, then at once loads
 * the scene named by the static GameManager.levelToLoad; other dil values leave the caption
 * unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LoadLevel : MonoBehaviour
{
    public GUIText txt;
    public string levelToLoad;
    public virtual void Start()
    {
        string dil  = PlayerPrefs.GetString("dil");
        if (dil == "eng")
        {
            txt.text = "LOADING..";
        }
        else if (dil == "tr")
        {
            txt.text = "YUKLENIYOR..";
        }
        else if (dil == "ru")
        {
            txt.text = "НАГРУЗКА..";
        }
        else if (dil == "alman")
        {
            txt.text = "LADEN..";
        }
        Application.LoadLevel(GameManager.levelToLoad);
    }
}
