/*
 * Steers a computer paddle toward the ball on both axes every frame, at a fixed speed. Start
 * caches its rigidbody, its start position for Reset, and the ball found by the "Ball" tag.
 */
using UnityEngine;

public class CPU : MonoBehaviour
{
    public Rigidbody2D rb;
    public float speed;
    float Vel;
    public Vector3 startP;
    public Transform ball;
    Vector3 moveDir;
    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        startP = transform.position;
        ball = GameObject.FindGameObjectWithTag("Ball").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        CPUMove();
    }

    void CPUMove()
    {
        // Normalizing keeps the speed the same whether the ball is near or far.
        moveDir = (ball.position - transform.position).normalized;

        rb.velocity = new Vector2(moveDir.x, moveDir.y) * speed;

    }

    public void Reset()
    {
        rb.velocity = Vector2.zero;
        transform.position = startP;
    }
}
