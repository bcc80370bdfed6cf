/*
 * On start, a coroutine builds a path from the persistent data folder and Screenshotter.millyPath,
 * publishes it in the static iosPicUrl, loads that file through WWW, and on success shows it on
 * the sprite renderer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Text;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class MillyLoadPic : MonoBehaviour {
    public SpriteRenderer image;
    public static string iosPicUrl;

    void Start()
    {
        StartCoroutine (Load ());
    }

    IEnumerator Load()
    {
        Debug.Log (Screenshotter.millyPath);
        StringBuilder pathBuilder = new StringBuilder ();
        pathBuilder.Append (Application.persistentDataPath);
        pathBuilder.Append ("/" + Screenshotter.millyPath);
        string myPath = pathBuilder.ToString ();
        Debug.Log (myPath);
        // The sharing path, with forward slashes as the file:// URL below.
        iosPicUrl = myPath;
        using WWW www = new WWW("file://" + myPath);//the last path is which you save userimages
        yield return www;
        // On a load error, the existing sprite and scale stay unchanged.
        if (www != null && string.IsNullOrEmpty(www.error))
        {
            //将texture转成sprite显示出来
            var texture = www.texture;
            var sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            image.sprite = sprite;
			// The scale shrinks as the screen grows; for example, a 1200x1000 screen gives 0.5 on
			// both axes.
			image.gameObject.transform.localScale  = new Vector2 (600f / Screen.width, 500f / Screen.height); 
        }
    }
}
