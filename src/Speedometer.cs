using UnityEngine;
using UnityEngine.UI;

public class Speedometer : MonoBehaviour
{
    private Text text;
    public GameObject Tocus;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // The speed shown is the Rigidbody speed in m/s rounded to a whole number.
        text.text = Tocus.GetComponent<SimpleCarController>().rb.velocity.magnitude.ToString("0") + " MPS";
    }
}
