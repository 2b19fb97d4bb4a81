/*
 * Runs a kitchen cutscene that ends in a fall. FallThing's Rigidbody2D is held kinematic from
 * Start while Invoke timers reveal animated figures and shake the camera. Falling then hands the
 * body to physics 0.7 s before the scene changes.
 */
using UnityEngine;

public class Fall_S3 : MonoBehaviour {

    public GameObject FallThing;

    public GameObject cam;
    public GameObject fade;

    Rigidbody2D body;
    Animator anim;
    public Animator anim2;
    public Animator anim3;
    public Animator anim4;
    public Animator anim5;

    Vector3 tran;

    bool shaking;
    float shake = 1f;
    float shakeAmount = 0.7f;
	// Use this for initialization
	void Start () {
        shaking = false;
        anim = GetComponent<Animator>();
        body = FallThing.GetComponent<Rigidbody2D>();
        body.isKinematic = true;
        Invoke("KitchenAnimation", 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
        if (shaking)
        {
            // shake drops from 1 by 0.7 per second, so the jitter lasts about 1.4 s before the
            // camera returns to tran.
            if (shake > 0)
            {
                cam.transform.localPosition = tran + Random.insideUnitSphere * shakeAmount;
                shake -= Time.deltaTime * 0.7f;
            }
            else
            {
                shake = 0f;
                cam.transform.localPosition = tran;
            }
        }
    }
    /// <summary>
    /// Three timers start here at 0.5 s, so Heart runs at 3.5 s, Malumpyo at 5 s and Shake at 8 s;
    /// Shake then queues Malque at 10 s and Falling at 14 s.
    /// </summary>
    void KitchenAnimation()
    {
        anim.SetBool("Kitchen", true);
        Invoke("Heart", 3f);
        Invoke("Malumpyo", 4.5f);
        Invoke("Shake", 7.5f);
    }
    void Heart()
    {
        anim4.SetBool("Reveal", true);
    }
    void Malumpyo()
    {
        anim2.SetBool("Reveal", true);
    }
    void Shake()
    {
        anim4.SetBool("Reveal", false);
        anim2.SetBool("Reveal", false);
        tran = cam.transform.localPosition;
        shaking = true;
        Invoke("Malque", 2f);
        Invoke("Falling", 6f);
    }
    void Malque()
    {
        anim3.SetBool("Reveal", true);
        anim5.SetBool("Reveal", true);
    }
    void Falling()
    {
        body.isKinematic = false;
        Invoke("SceneChange", 0.7f);
    }
    void SceneChange()
    {
        fade.SetActive(true);
        Application.LoadLevel("#4.0");
    }
}
