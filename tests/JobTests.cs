/*
 * xUnit tests that run the scripts through the same Exhibit helpers as the example and assert on
 * the resulting object state. Each test gets a new instance, so a fresh scene with Start already
 * sent. Static state such as the active scene and VudioPlayer.keptMusic carries over between
 * tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JobTests : Exhibit
{
    public JobTests() => Send("Start");

    [Theory, InlineData(85, true), InlineData(84, false)]
    public void DargShowsImageAndTextOnlyWithin15OfStandThenEasesImage(float x, bool hit)
    {
        Gesture(darg, x);
        Send("Update");
        Assert.Equal(hit, !darg.disappearImage.enabled && On(darg.showImage) && On(darg.text));
        // 2.5 is one twentieth of the way from 0 to the target at x 50 after one frame, and it is
        // asserted for hits and misses alike.
        Assert.Equal(2.5f, darg.showImage.transform.position.x, 3);
    }

    /// <summary>
    /// 180 is exactly 20 from the stand at 200. At 179 nothing shows and the picture stays where it
    /// was dropped.
    /// </summary>
    [Theory, InlineData(180, true, 0), InlineData(179, false, 179)]
    public void DargAndPlayShowsImageAndSnapsBackOnlyWithin20OfStand(float x, bool hit, float end)
    {
        Gesture(dargAndPlay, x);
        Assert.Equal(hit, On(dargAndPlay.showImage));
        Assert.Equal(end, dargAndPlay.transform.position.x);
    }

    [Fact]
    public void MouseEnterShowsAndPlaysDoorSoundThenHidesOnExit()
    {
        Enter(mouseEnter);
        Assert.True(On(mouseEnter.show) && mouseEnter.GetComponent<AudioSource>().isPlaying);
        Exit(mouseEnter);
        Assert.False(On(mouseEnter.show));
    }

    [Fact]
    public void RotateTurnsItsSpeedAboutZEachFrame()
    {
        Send("Update", 2);
        // 10 after two frames means 5 degrees are added per frame.
        Assert.Equal(10, rotate.transform.eulerAngles.z);
    }

    [Fact]
    public void SkipButtonsLoadTheirScenes()
    {
        foreach (var name in new[] { "Main", "History", "Bow", "Skill", "Start" })
        {
            skip.gameObject.SendMessage("Skip" + name);
            Assert.Equal(name, SceneManager.GetActiveScene().name);
        }
    }

    /// <summary>
    /// The third case clears next, so a left swipe has no neighbour and the image stays at 0. 101
    /// frames give 2.02 s of movement; with delta 50 the image ends at 100 and last arrives at 0.
    /// </summary>
    [Theory, InlineData(50, true, 100), InlineData(-50, true, -100), InlineData(-50, false, 0)]
    public void SwipeMovesImageOutAndNeighbourInWhenThereIsOne(float delta, bool neighbour, float imageEnd)
    {
        if (!neighbour) swipe.next = null;
        Gesture(swipe, delta);
        Send("Update", 101);
        Assert.Equal(imageEnd, swipe.image.transform.position.x);
        if (neighbour) Assert.Equal(0, (delta > 0 ? swipe.last : swipe.next).transform.position.x);
    }

    [Theory, InlineData(50, true), InlineData(-50, false)]
    public void SwipeAndPlayRevealsImageOnlyOnRightSwipe(float delta, bool shown)
    {
        Gesture(swipeAndPlay, delta);
        Assert.Equal(shown, On(swipeAndPlay.showImage));
    }

    [Theory, InlineData(true), InlineData(false)]
    public void VideoShowsItsTextureOnceItHasOneAndOnlyTheOneShotHidesAtItsEnd(bool looping)
    {
        Component video = looping ? videoPlay : videoPlayOnce;
        // 31 frames pass the stub clip's 30th frame, where isPaused becomes the opposite of
        // isLooping.
        Send("Update", 31);
        Assert.Equal((true, looping, !looping), (video.GetComponent<RawImage>().texture != null, On(video), video.GetComponent<UnityEngine.Video.VideoPlayer>().isPaused));
    }

    [Fact]
    public void VudioPlayerPlaysMusicAndKeepsItAcrossLoads()
    {
        // A second scene started after this one must leave its own music silent while the static
        // kept source plays on.
        var again = new Exhibit();
        again.Send("Start");
        Assert.True(VudioPlayer.keptMusic.isPlaying && VudioPlayer.keptMusic.gameObject.scene.name == "DontDestroyOnLoad" && !again.vudioPlayer.music.isPlaying);
    }
}
