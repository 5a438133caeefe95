/*
 * Reveals a message in a UI Text one character at a time, with a typing sound. Awake finds the
 * Text and an AudioSource, and SetTypeWriterText restarts the typing coroutine for each new
 * message.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class TextTyper : MonoBehaviour
{

	private AudioSource typeSound;
    public AudioClip typeClip;
  
	private string message;
    
    public Text textComp;
    public string objective_text = string.Empty;
	public float letterPause = 0.05f;

    void Awake()
    { 
       
        textComp = GetComponent<Text>();
        if(GetComponent<AudioSource>() != null)
        {
            typeSound = GetComponent<AudioSource>();
        }
        else
        {
            // Adds an AudioSource when none exists, so typeSound is not left unset.
            gameObject.AddComponent<AudioSource>();
            typeSound = GetComponent<AudioSource>();
        }


      
    }


    IEnumerator TypeText()
	{
        textComp.text = string.Empty;
        foreach (char letter in message.ToCharArray())
        {
            // Plays the clip only when none is playing, so sounds don't stack; 20 letters at 0.05
            // s take about one second.
            if (!typeSound.isPlaying)
            {
                typeSound.PlayOneShot(typeClip);
            }
            textComp.text += letter;
            yield return new WaitForSeconds(letterPause);
        }
    }


    public void SetTypeWriterText(string txt)
    {
        // Stopping first keeps an older message from typing into the same text at the same time.
        StopAllCoroutines();
        textComp.text = string.Empty;
        message = txt;
        
        StartCoroutine(TypeText());
    }

}
