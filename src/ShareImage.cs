/*
 * Captures the screen with the promos overlay shown and saves it as a PNG under the persistent
 * data folder. Outside the editor it then hands that file to an Android send intent, with subject
 * and text, so the player can choose an app to share it with.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ShareImage : MonoBehaviour {
    public GameObject promos;
    public void takeScreenShotAndShare()
    {
        StartCoroutine(takeScreenshotAndSave());
    }
    private IEnumerator takeScreenshotAndSave()
    {
        string path = string.Empty;
        promos.SetActive(true);
        // ReadPixels must run after rendering has finished, so the coroutine waits for the end of
        // the frame; the overlay switched on above is then part of the captured image.
        yield return new WaitForEndOfFrame();
        promos.SetActive(true);
        Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
        screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);

        screenImage.Apply();
        // The overlay is hidden again as soon as the pixels are copied, so it shows for only about
        // one frame.
        promos.SetActive(false);
        byte[] imageBytes = screenImage.EncodeToPNG();
        // Destroying the texture after encoding frees its native memory; only the PNG bytes are
        // kept.
        Destroy(screenImage);
        Directory.CreateDirectory(Application.persistentDataPath + "/ZENLALIO");
        // Every share writes to the same file name, overwriting the previous screenshot.
        path = Application.persistentDataPath + "/ZENLALIO/GamePromo.png";
        File.WriteAllBytes(path, imageBytes);
        StartCoroutine(shareScreenshot(path));
    }
    private IEnumerator shareScreenshot(string destination)
    {
        string ShareSubject = "Crazy American Truck Driver";
        string shareLink = "Link: \nhttps://play.google.com/store/apps/details?id=com.example.trucksim.game";
        string textToShare = "Download and play top game from PlayStore.";
        Debug.Log(destination);
        // In the editor no intent is built, so only the path gets logged.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textToShare + shareLink);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), ShareSubject);
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
        }
        yield return null;
    }
}
