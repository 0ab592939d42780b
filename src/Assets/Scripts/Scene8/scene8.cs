/*
 * Shows the current level's house and keeps two chains, each carrying a random item that lowers
 * into reach and then becomes draggable. When an item is pulled off, drag8 calls PullRope, which
 * raises that chain and hangs a fresh item on it. The tick button leads through btn, btn2 and
 * step14: they clear the chains and items, show an ad and bring in the replay, rate and home
 * buttons, whose handlers load scenes or open rating.
 */
using UnityEngine;
using DG.Tweening;

public class scene8 : MonoBehaviour {

    public GameObject house1, house2, house3;
    public GameObject chain1, temp1, chain2, temp2;
    public Camera Mycamera;


    void Awake()
    {
        if (GameManager.Instance.lv == 1)
        {
            house1.SetActive(true);

        }
        else if (GameManager.Instance.lv == 2)
        {
            house2.SetActive(true);

        }
        else if (GameManager.Instance.lv == 3)
        {
            house3.SetActive(true);

        }
    }

    // Use this for initialization
    void Start ()
    {
        Mycamera.aspect = 1.5f;
        createitems();
        createitems2();
        GameObject.Find("tick").transform.DOScale(new Vector3(1.1f, 1.1f, 0), .5f).SetEase(Ease.OutBounce);


    }
    private void createitems()
    {

        // The integer Range excludes its upper bound, so this picks item1 to item7; createitems2
        // picks item1 to item5.
        int item =  Random.Range(1, 8);


        // The template is found by name, so it must be an active object in the scene for
        // GameObject.Find to return it.
        temp1 = Instantiate(GameObject.Find("item" + item), new Vector3(-27.6f, 1.88f, 0), Quaternion.identity);
        temp1.GetComponent<HingeJoint2D>().connectedBody = chain1.GetComponent<Rigidbody2D>();
        // Uses the current counter without incrementing it; the next grab in drag8 raises it.
        temp1.GetComponent<SpriteRenderer>().sortingOrder = StaticVariables.sortNumber;
        temp1.GetComponent<HingeJoint2D>().anchor = new Vector2(0, 0);
        temp1.GetComponent<HingeJoint2D>().connectedAnchor = new Vector2(0.0181f, -2.37f);


        creatingdragobject(temp1);


    }
    private void createitems2()
    {
        int item =  Random.Range(1, 6);

        temp2 = Instantiate(GameObject.Find("item" + item), new Vector3(-27.6f, 1.88f, 0), Quaternion.identity);
        temp2.GetComponent<SpriteRenderer>().sortingOrder = StaticVariables.sortNumber;

        temp2.GetComponent<HingeJoint2D>().connectedBody = chain2.GetComponent<Rigidbody2D>();
        temp2.GetComponent<HingeJoint2D>().anchor = new Vector2(0, 0);
        temp2.GetComponent<HingeJoint2D>().connectedAnchor = new Vector2(0.0181f, -2.37f);

        creatingdragobject(temp2);


    }
    public void creatingdragobject(GameObject other)
    {
        
       // Lowers the item's chain to y 3.49 over one second and adds drag8 only when the tween
       // completes, so the item can't be dragged while it is moving.
       other.gameObject.GetComponent<HingeJoint2D>().connectedBody.transform.DOMove(new Vector3(other.gameObject.GetComponent<HingeJoint2D>().connectedBody.transform.position.x, 3.49f, 0), 1).OnComplete(() =>
       {
           other.AddComponent<drag8>();

       });
    }
    public void PullRope(GameObject other)
    {
        // other is the chain the released item hung from. Raising it to 6.32 and then spawning a
        // new item lowers it again, which repeats the cycle.
        if (other.gameObject == chain1)
        {
            print(other);
            other.transform.DOMove(new Vector3(other.transform.position.x, 6.32f, 0), .5f).OnComplete(() =>
            {
                createitems();
            });
           

        }
        if (other.gameObject == chain2)
        {
            print(other);

            other.transform.DOMove(new Vector3(other.transform.position.x, 6.32f, 0), .5f).OnComplete(() =>
            {
                createitems2();
            });

        }
    }


    void btn() {

        // Disables the tick so it can't fire twice, then continues half a second later.
        GameObject.Find("tick").GetComponent<tk2dButton>().enabled = false;
        Invoke("btn2", 0.5f);

    }
    void btn2() {

        Destroy (chain1);
        Destroy(temp1);
        Destroy(chain2);
        Destroy(temp2);
        Destroy(GameObject.Find("tick"));

        Invoke("step14", 0.1f);
    }

    void step14() {

        TsAdsManager.ShowChartboost();

        GameObject.Find("replay").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("home").GetComponent<tk2dButton>().enabled = true;


        // SetLoops(-1) makes each button pulse indefinitely.
        GameObject.Find("replay").transform.DOScale(new Vector3(1.07f, 1.07f, 1.0f), 0.6f).SetLoops(-1);
        GameObject.Find("rate_us").transform.DOScale(new Vector3(1.07f, 1.07f, 1.0f), 0.6f).SetLoops(-1);
        GameObject.Find("home").transform.DOScale(new Vector3(1.07f, 1.07f, 1.0f), 0.6f).SetLoops(-1);

        // Slides the three buttons into a column at x 4.13.
        GameObject.Find("home").transform.DOMove(new Vector3(4.13f, 0.99f, 0), 0.5f);
        GameObject.Find("replay").transform.DOMove(new Vector3(4.13f, -0.40f, 0), 0.5f);
        GameObject.Find("rate_us").transform.DOMove(new Vector3(4.13f, -1.86f, 0), 0.5f);

    }

    void rate() {

        TsAdsManager.RateUs();
    }


    void ree() {

        GameObject.Find("replay").GetComponent<tk2dButton>().enabled = false;
        Application.LoadLevel("scene1");
    }
    void ho()
    {

        GameObject.Find("home").GetComponent<tk2dButton>().enabled = false;
        Application.LoadLevel("mainmenu");
    }





    void Update ()
    {
		Screen.orientation = ScreenOrientation.LandscapeLeft;

    }
}
