// Does the engine's part: builds Disk's scene, then runs a frame for each line of input.
using System;
using UnityEngine;

public class Program
{
    public GameObject world, hand, disk;

    public Program()
    {
        // The scene list is static and shared, so without clearing it, objects from an earlier
        // Program, such as its World, would still be found and counted.
        GameObject.scene.Clear();
        world = new GameObject { tag = "World" };
        hand = new GameObject();
        disk = new GameObject();
        disk.AddComponent<Rigidbody>();
        disk.AddComponent<AudioSource>();
        Disk script = disk.AddComponent<Disk>();
        script.playerRightHand = hand;
        script.movePrefab = new GameObject();
        // Sent only after playerRightHand and movePrefab are assigned, so both are set when Start
        // runs.
        disk.SendMessage("Start");
    }

    public string Step(string line)
    {
        string[] words = line.Split(' ');
        // The last three words are x, y and z, so "hit Ziel 0 0 100" gives (0, 0, 100), and word
        // 1, Ziel, becomes the tag.
        Vector3 at = new Vector3(float.Parse(words[^3]), float.Parse(words[^2]), float.Parse(words[^1]));
        if (words[0] == "hit")
        {
            GameObject other = new GameObject { tag = words[1] };
            other.transform.position = at;
            disk.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
        }
        else
        {
            OVRInput.buttonA = words[0].Contains('A');
            OVRInput.indexTrigger = words[0].Contains('I') ? 1 : 0;
            OVRInput.handTrigger = words[0].Contains('G') ? 1 : 0;
            hand.transform.position = at;
            disk.SendMessage("Update");
        }
        Rigidbody body = disk.GetComponent<Rigidbody>();
        int markers = GameObject.scene.FindAll(o => o.transform.parent == world.transform).Count;
        return $"disk {disk.transform.position} velocity {body.velocity} {body.constraints} sounds {disk.GetComponent<AudioSource>().plays} markers {markers}";
    }

    static void Main()
    {
        Program program = new Program();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(program.Step(line));
        }
    }
}
