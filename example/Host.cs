// Does the engine's part for the scripts in src/; each line of standard input is one frame.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Kept static so tests can reach the built scene objects after Build and between frames.
/// </summary>
public class Host
{
    public static GameManager gm;
    public static Paddle you;
    public static CPU cpu;
    public static Ball ball;

    static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A line that does not parse leaves vertical at 0, which means no input for that
            // frame.
            float.TryParse(line, out float vertical);
            Console.WriteLine(Frame(vertical));
        }
    }

    public static void Build()
    {
        // Clears the objects of any earlier Build, so that each call, one per test, starts from an
        // empty scene; GameManager is then first in the list and gets every message first.
        GameObject.all.Clear();
        gm = Make<GameManager>(0, null, false);
        gm.s = new();
        gm.s2 = new();
        you = Make<Paddle>(-7, null, true);
        you.speed = 5;
        cpu = Make<CPU>(7, null, true);
        cpu.speed = 3;
        ball = Make<Ball>(0, "Ball", true);
        ball.speed = 5;
        ball.rb = ball.gameObject.GetComponent<Rigidbody2D>();
        ball.gm = gm;
        ball.p1 = you;
        ball.p2 = cpu;
        // These goal walls at x = ±8 have no script and no body; Frame finds them by tag when the
        // ball reaches that x.
        Make<Collider2D>(8, "Them", false);
        Make<Collider2D>(-8, "Yours", false);
        // Every object gets Awake before any object gets Start.
        SendAll("Awake");
        SendAll("Start");
    }

    public static string Frame(float vertical)
    {
        Input.vertical = vertical;
        SendAll("Update");
        foreach (GameObject o in GameObject.all)
        {
            Rigidbody2D rb = o.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                Vector3 p = o.transform.position;
                // Moves each body by its velocity times a fixed step of 0.1, so a speed of 5 moves
                // 0.5 per frame.
                o.transform.position = new Vector3(p.x + rb.velocity.x * 0.1f, p.y + rb.velocity.y * 0.1f, p.z);
            }
        }
        float x = ball.transform.position.x;
        // No collision is simulated: once the ball has moved to |x| >= 8, it counts as entering
        // the wall on that side, and x > 0 picks "Them".
        if (Math.Abs(x) >= 8)
        {
            Send(ball, "OnTriggerEnter2D", GameObject.FindGameObjectWithTag(x > 0 ? "Them" : "Yours").GetComponent<Collider2D>());
        }
        return $"ball {P(ball)} you {P(you)} cpu {P(cpu)} score {gm.s.text} - {gm.s2.text}";
    }

    public static void Send(object c, string message, params object[] args)
    {
        // Looks the method up by name, public or private, and invokes it on the component; a null
        // target or a missing method does nothing.
        c?.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }

    static void SendAll(string message)
    {
        foreach (GameObject o in GameObject.all)
        {
            // Walls hold only a Transform and a Collider2D, so this gives null for them and Send
            // skips them.
            Send(o.GetComponent<MonoBehaviour>(), message);
        }
    }

    static T Make<T>(float x, string tag, bool body) where T : Component, new()
    {
        GameObject o = new GameObject();
        o.tag = tag;
        o.transform.position = new Vector3(x, 0, 0);
        if (body)
        {
            o.AddComponent<Rigidbody2D>();
        }
        // The Transform comes first, then the optional Rigidbody2D, then T.
        return o.AddComponent<T>();
    }

    static string P(Component c) => $"({c.transform.position.x:F1}, {c.transform.position.y:F1})";
}
