/*
 * Launches the ball diagonally when the game starts and relaunches it from startP after it touches
 * a goal trigger. Each goal adds a point to one of the two GameManager counters and returns both
 * paddles to their start positions.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    public Rigidbody2D rb;
    public float speed;
    public GameManager gm;
    public Vector3 startP;
    public Paddle p1;
    public CPU p2;

    // Start is called before the first frame update
    void Start()
    {
        Launch();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Reset()
    {
        rb.velocity = Vector2.zero;
        transform.position = startP;
        Launch();
    }

    void Launch()
    {

        // Range(0, 2) over ints excludes 2, so each axis gets -1 or 1 and the ball always moves
        // diagonally; for example, x = -1 and y = 1 give (-speed, speed).
        float x = Random.Range(0, 2) == 0 ? -1 : 1;
        float y = Random.Range(0, 2) == 0 ? -1 : 1;
        rb.velocity = new Vector2(speed * x, speed * y);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Them"))
        {
            gm.points++;
            Reset();
            p1.Reset();
            p2.Reset();
        }
        else if (other.gameObject.CompareTag("Yours"))
        {
            gm.points2++;
            Reset();
            p1.Reset();
            p2.Reset();
        }
    }
}
