/*
 * Moves the player paddle vertically from the raw "Vertical" input axis, keeping its horizontal
 * velocity. It stores its start position so Reset can put it back after a goal.
 */
using UnityEngine;

public class Paddle : MonoBehaviour
{
    public Rigidbody2D rb;
    public float speed;
    float Vel;
    public Vector3 startP;

    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        startP = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
       // The raw axis has no smoothing, so the paddle moves at the full set speed as soon as input
       // arrives.
       Vel = speed * Input.GetAxisRaw("Vertical");
       rb.velocity = new Vector2(rb.velocity.x, Vel);
    }

    public void Reset()
    {
        rb.velocity = Vector2.zero;
        transform.position = startP;
    }
}
