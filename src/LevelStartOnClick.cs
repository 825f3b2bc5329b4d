/*
 * On a mouse click on this object's collider, stores vLevelDeafult under the PlayerPrefs key
 * "NuevoNivel", which Recursos also writes, then after 0.5 s plays the attached clip if it is
 * loaded.
 */
using System;

[System.Serializable]
public class LevelStartOnClick : UnityEngine.MonoBehaviour
{
    public string vLevelDeafult;

    public LevelStartOnClick()
    {
        vLevelDeafult = "Level-1";
    }

    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        UnityEngine.PlayerPrefs.SetString("NuevoNivel", vLevelDeafult);
        UnityEngine.PlayerPrefs.Save();

        yield return new UnityEngine.WaitForSeconds(0.5f);

        if (audio.clip.isReadyToPlay)
        {
            audio.Play();
            yield return new UnityEngine.WaitForSeconds(audio.clip.length);
        }
    }
}
