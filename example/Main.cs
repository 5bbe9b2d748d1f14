// The start: one scene of the scripts in src/, played as the engine would.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using static Exhibit;

// Builds one wired scene, sends Start to every object once, then drives each script with synthetic
// pointer events and 110 Update frames, and prints the state of each. The Exhibit constructor
// creates and records every object, Send replays a message across that record, and the static
// helpers turn a component into a pointer call. The scripts therefore see events in the order of
// the calls here, and the door is read between Enter and Exit because Exit changes it.
var scene = new Exhibit();
var (darg, drop, enter, music) = (scene.darg, scene.dargAndPlay, scene.mouseEnter, scene.vudioPlayer.music);
scene.Send("Start");
// 95 and 190 lie inside the distances the tests treat as hits on the stands at x 100 and x 200,
// which are 15 and 20.
Gesture(darg, 95);
Gesture(drop, 190);
Gesture(scene.swipe, 80);
Gesture(scene.swipeAndPlay, 80);
Enter(enter);
var door = On(enter.show);
Exit(enter);
scene.skip.SkipHistory();
// 110 frames at the fixed 0.02 s step is 2.2 s, which takes the stub video clip past its 30th
// frame.
scene.Send("Update", 110);
System.Console.WriteLine($"""
Darg: image {On(darg.showImage)} at x {darg.showImage.transform.position.x:0}
DargAndPlay: image {On(drop.showImage)}, picture back at x {drop.transform.position.x}
MouseEnter: door {door}, then {On(enter.show)}
Rotate: {scene.rotate.transform.eulerAngles.z} degrees
Skip: {SceneManager.GetActiveScene().name}
Swipe: image at x {scene.swipe.image.transform.position.x}
SwipeAndPlay: image {On(scene.swipeAndPlay.showImage)}
VideoPlay: {On(scene.videoPlay)}; VideoPlayOnce: {On(scene.videoPlayOnce)}
VudioPlayer: music {music.isPlaying}, kept in {music.gameObject.scene.name}
""");

// The scene, wired as the editor would.
public class Exhibit
{
    /// <summary>
    /// Holds every object Place creates, in creation order; Send walks this list, so only objects
    /// made through Place receive Start and Update.
    /// </summary>
    private readonly List<GameObject> objects = [];
    public Darg darg;
    public DargAndPlay dargAndPlay;
    public MouseEnter mouseEnter;
    public Rotate rotate;
    public Skip skip;
    public Swipe swipe;
    public SwipeAndPlay swipeAndPlay;
    public VideoPlay videoPlay;
    public VideoPlayOnce videoPlayOnce;
    public VudioPlayer vudioPlayer;

    public Exhibit()
    {
        darg = Place<Darg>();
        (darg.stand, darg.disappearImage, darg.showImage, darg.text, darg.targetTras) =
            (At(100).gameObject, Place<Image>(), Place<Image>(0, false), Place<Text>(0, false), At(50));
        dargAndPlay = Place<DargAndPlay>();
        (dargAndPlay.stand, dargAndPlay.original, dargAndPlay.showImage) = (At(200), At(0), Place<Image>(0, false));
        mouseEnter = Place<AudioSource>().gameObject.AddComponent<MouseEnter>();
        (mouseEnter.show, mouseEnter.OpenDoorSound) = (Place<Image>(0, false), new AudioClip());
        swipe = Place<Swipe>();
        (swipe.image, swipe.last, swipe.next) = (Place<Image>(), Place<Image>(-100), Place<Image>(100));
        (swipe.lastpos, swipe.nowpos, swipe.nextpos) = (At(-100), At(0), At(100));
        (swipeAndPlay, rotate, skip, vudioPlayer) = (Place<SwipeAndPlay>(), Place<Rotate>(), Place<Skip>(), Place<VudioPlayer>());
        (swipeAndPlay.showImage, vudioPlayer.music) = (Place<Image>(0, false), Place<AudioSource>());
        (videoPlay, videoPlayOnce) = (Place<RawImage>().gameObject.AddComponent<VideoPlay>(), Place<RawImage>().gameObject.AddComponent<VideoPlayOnce>());
        // Added after the script, so in each frame the script's Update runs before the player's,
        // because the stub sends messages in component order.
        videoPlay.gameObject.AddComponent<VideoPlayer>();
        videoPlayOnce.gameObject.AddComponent<VideoPlayer>();
    }

    private T Place<T>(float x = 0, bool active = true) where T : Component, new()
    {
        var g = new GameObject();
        (g.transform.position, g.activeSelf) = (new Vector3(x, 0, 0), active);
        objects.Add(g);
        return g.AddComponent<T>();
    }

    /// <summary>
    /// Each marker is a fresh registered Image object, so it also receives every Send.
    /// </summary>
    private Transform At(float x) => Place<Image>(x).transform;

    public void Send(string message, int frames = 1)
    {
        for (; frames > 0; frames--) objects.ForEach(g => g.SendMessage(message));
    }

    public static bool On(Component c) => c.gameObject.activeSelf;

    public static void Enter(Component c) => c.GetComponent<IPointerEnterHandler>().OnPointerEnter(new PointerEventData());

    public static void Exit(Component c) => c.GetComponent<IPointerExitHandler>().OnPointerExit(new PointerEventData());

    /// <summary>
    /// Position and delta are both x, so one call stands for a drag of x from the origin that ends
    /// at x. OnDrag runs before OnEndDrag, and a missing handler makes GetComponent return null and
    /// the call throw.
    /// </summary>
    public static void Gesture(Component c, float x)
    {
        var e = new PointerEventData { position = new(x, 0, 0), delta = new(x, 0, 0) };
        c.GetComponent<IDragHandler>().OnDrag(e);
        c.GetComponent<IEndDragHandler>().OnEndDrag(e);
    }
}
