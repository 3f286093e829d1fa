/*
 * Drives the announcement scenes through a Host with text commands, then reads the GUI objects it
 * finds by name to check texts, textures, what is shown and which scene got loaded. xUnit builds a
 * new class instance, and so a new Host, for each test. The first test catches console output
 * around a tap to read the link that gets opened. The second checks the centred layout at 1920 by
 * 1080, then loads the scene again with the default web proxy pointed at a port where nothing
 * answers, and expects anasayfa to load instead.
 */
using System;
using System.IO;
using System.Net;
using UnityEngine;
using Xunit;

/// <summary>The announcement screens against the web host stand-in (the test command runs beside it).</summary>
public class AnnouncementTests
{
    readonly Host host = new Host();

    static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void AnnouncementShowsTheRatingRequestAndItsButtonsWork()
    {
        host.Start();
        host.Do("wait 0.1");
        Assert.Equal("Please support us by giving 5 stars", Get<GUIText>("Baslik").text);
        Assert.Equal("oyla", Get<GUITexture>("Indir").texture.name);
        Assert.Equal("http://www.gamehost.example/resim.png (72 bytes)", Get<GUITexture>("Resim").texture.name);
        Assert.True(Get<GUITexture>("Resim").gameObject.activeSelf && Get<GUIText>("Baslik").gameObject.activeSelf);
        Assert.False(Get<GUIText>("Loading").gameObject.activeSelf);
        // Console.Out is put back in finally, so a failing tap cannot leave later output going
        // into this StringWriter.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { host.Do("tap Indir"); }
        finally { Console.SetOut(console); }
        Assert.Contains("OpenURL: http://www.gamehost.example/indir", printed.ToString());
        host.Do("tap Kapat");
        Assert.Equal("anasayfa", Application.loadedLevelName);
    }

    [Fact]
    public void CentredAnnouncementShowsAndKeepsCentred()
    {
        host.Do("scene ortala");
        host.Do("screen 1920 1080");
        host.Do("wait 0.1");
        Assert.Equal("ortala", Application.loadedLevelName);
        Assert.True(Get<GUITexture>("Resim").gameObject.activeSelf && Get<GUITexture>("Kapat").gameObject.activeSelf);
        Assert.False(Get<GUIText>("Loading").gameObject.activeSelf);
        Rect resim = Get<GUITexture>("Resim").pixelInset;
        // Resim's left edge plus half its width is its centre, expected at 960 on the 1920-wide
        // screen.
        Assert.Equal(960, resim.x + resim.width / 2, 2);
        Assert.Equal(675, resim.height, 2);
        Assert.Equal(960 - 210, Get<GUITexture>("Indir").pixelInset.x);
        Assert.Equal(960 + 10, Get<GUITexture>("Kapat").pixelInset.x);
        IWebProxy online = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9"); // offline: nothing answers there
        try { host.Do("scene ortala"); }
        finally { WebRequest.DefaultWebProxy = online; }
        Assert.Equal("anasayfa", Application.loadedLevelName);
    }
}
