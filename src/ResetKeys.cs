/*
 * On click, deletes the PlayerPrefs key named by vKeyName and logs a message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ResetKeys : MonoBehaviour
{
    public string vKeyName;
    public void OnMouseDown()
    {
        PlayerPrefs.DeleteKey(this.vKeyName);
        Debug.Log("Keys Deleted");
    }
}
