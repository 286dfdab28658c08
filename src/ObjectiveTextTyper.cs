/*
 * Reveals a Text component's starting content one character at a time, with a typing sound, as
 * soon as the object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ObjectiveTextTyper : MonoBehaviour {

    Text textComp;
    string whatText;
    AudioSource source;
    public AudioClip clip;
    public float letterSpeed = 0.05f;
    // Use this for initialization
    void Start () {

        textComp = GetComponent<Text>();
        if (GetComponent<AudioSource>() != null)
        {
            source = GetComponent<AudioSource>();
        }
        else
        {
            gameObject.AddComponent<AudioSource>();
            source = GetComponent<AudioSource>();
        }
        // Captured before TypeText clears the component, since this original string is what gets
        // typed back.
        whatText = textComp.text;
        StartCoroutine(TypeText());
	}
	

    IEnumerator TypeText()
    {
        textComp.text = string.Empty;

        foreach (char letter in whatText.ToCharArray())
        {
            // Starts the clip only when nothing is playing, so sounds don't stack up for each
            // letter.
            if (source.isPlaying == false)
            {
                source.PlayOneShot(clip);
            }

            textComp.text += letter;
            yield return new WaitForSeconds(letterSpeed);
        }
    }
}
