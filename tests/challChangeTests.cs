/*
 * These tests check challChange's countdown through the stub engine. Each test starts from its own
 * new scene, built by the field initializer, then sends Update frames by hand and reads the timer
 * text, panel states, Time.timeScale and PlayerPrefs flags.
 */
using UnityEngine;
using Xunit;

public class challChangeTests
{
    private challChange script = Program.BuildScene();

    private void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            script.gameObject.SendMessage("Update");
        }
    }

    [Fact]
    public void CountdownPausesAndEnds()
    {
        // PlayerPrefs is static and shared between tests, so flag1 is cleared first, and the last
        // assert then shows that the countdown's end set it.
        PlayerPrefs.SetInt("flag1", 0);
        Run(61);
        Assert.Equal("0:29:97", script.timer.text);
        // It is switched on here so the next asserts can show that Pause hides it.
        script.PanelTextFinish.SetActive(true);
        script.Pause();
        // The text stays at 0:29:97 across these nine paused frames.
        Run(9);
        Assert.Equal("0:29:97", script.timer.text);
        Assert.True(script.Panel.activeSelf && script.Panel2.activeSelf && !script.PanelTextFinish.activeSelf);
        script.Unpause();
        Run(1);
        Assert.Equal("0:29:95", script.timer.text);
        Assert.False(script.Panel.activeSelf || script.Panel2.activeSelf);
        // 1800 frames make thirty seconds at a sixtieth each, enough to reach zero.
        Run(1800);
        Assert.Equal("0:0:0", script.timer.text);
        Assert.Equal(0, Time.timeScale);
        Assert.True(script.PanelTextFinish.activeSelf && !script.pauseB.activeSelf && !script.PanelTextPause.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("flag1"));
    }

    [Fact]
    public void BonusAndPenaltyComeOnce()
    {
        PlayerPrefs.SetInt("timeplus", 1);
        Run(3);
        // Three frames after the timeplus flag is set, the timer reads 0:32:94 and animation a is
        // playing.
        Assert.Equal("0:32:94", script.timer.text);
        Assert.True(script.a.GetComponent<Animation>().isPlaying);
        Run(1857);
        PlayerPrefs.SetInt("timeminus", 1);
        Run(3);
        Assert.Equal("0:-2:94", script.timer.text);
        Assert.True(script.b.GetComponent<Animation>().isPlaying);
        Run(58);
        Assert.Equal("0:0:97", script.timer.text);
        Run(60);
        // Sixty more frames end the countdown.
        Assert.Equal(0, Time.timeScale);
    }
}
