/*
 * Picks the helicopter child matching the chosen vehicle and hands it to GameManager.Instance.car,
 * then, once moving is set, plays a climb animation and lifts this object upward.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lookat : MonoBehaviour {

    public GameObject Helicopters;
    GameObject Helicopter_Tobe_Used;
    public bool moving;
    public bool climbling;
    Animator anim;


    AudioSource AS;
	// Use this for initialization
	void Start () {
        anim = gameObject.GetComponent<Animator>();
        AS = gameObject.GetComponent<AudioSource>();
        SetScene();

    }
	
	// Update is called once per frame
	void Update () {

        if (moving==true)
        {
            // playAnim runs two seconds later and sets climbling, which enables the upward move of
            // one unit per second.
            Invoke("playAnim", 2f);

            if (climbling == true)
            {
                gameObject.transform.Translate(Vector3.up* Time.deltaTime);
            }
        }
	}
    


    void SetScene()
    {
        // selected_Car values 1 to 3 map to children 0 to 2; any other value stores null.
        switch (GameManager.Instance.selected_Car)
        {
            case 1:
                Helicopter_Tobe_Used = Helicopters.transform.GetChild(0).gameObject;              
                break;
            case 2:
                Helicopter_Tobe_Used = Helicopters.transform.GetChild(1).gameObject;
                break;
            case 3:
                Helicopter_Tobe_Used = Helicopters.transform.GetChild(2).gameObject;
                break;
        }

        GameManager.Instance.car = Helicopter_Tobe_Used;
       
    }
    void playAnim()
    {
        anim.Play("climb");
        climbling = true;
        AS.enabled = false;

    }

    



}
