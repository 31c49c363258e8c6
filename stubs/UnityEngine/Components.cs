// Stands in for the Unity engine: the built-in components that the scripts use. Nothing is drawn or heard;
// a sound that plays is printed as "sound NAME".
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }

    public class MeshRenderer : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("sound " + gameObject.name);

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
    }

    public class ControllerColliderHit
    {
        public GameObject gameObject { get; internal set; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
