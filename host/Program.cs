// The start: does the engine's part for the boot scene (the objects that need no scene data), runs the
// game's [RuntimeInitializeOnLoadMethod] methods, then runs frames until Application.Quit or the count given.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        int iFrames = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;

        GameObject pCamera = new GameObject("Main Camera");
        pCamera.tag = "MainCamera";
        pCamera.AddComponent<Camera>();
        new GameObject("GlobalSetup").AddComponent<GlobalSetup>();

        GameObject pPersist = GameObject.Find(GlobalSetup.PERSIST_OBJECT);
        Console.WriteLine(pPersist.name + ": " + string.Join(", ", pPersist.GetComponents<Component>().Select(c => c.GetType().Name)));

        const BindingFlags STATIC = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        foreach (MethodInfo pMethod in typeof(GlobalSetup).Assembly.GetTypes().SelectMany(t => t.GetMethods(STATIC)))
        {
            if (pMethod.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)))
            {
                Console.WriteLine("Start-up: " + pMethod.DeclaringType.Name + "." + pMethod.Name);
                pMethod.Invoke(null, null);
            }
        }

        Engine.Run(iFrames);
        Console.WriteLine("Ran " + Engine.FrameCount + " frames in scene " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
}
