/*
 * Checks AtInv through Module1's static fields and the console text Module1 prints. Said captures
 * what one call writes, and xUnit disposes a fresh instance after each test, so endThreads runs
 * after every test.
 */
using Xunit;

public unsafe class AtInvTests : IDisposable
{
    static int Start() => AtInv.initialise(0, null, false, 640, 480);

    static string Said(Action job)
    {
        var said = new StringWriter();
        Console.SetOut(said);
        job();
        // Trim drops the newline that WriteLine adds, so exact and EndsWith matches work.
        return said.ToString().Trim();
    }

    public void Dispose() => AtInv.endThreads();

    [Fact]
    public void StartsOnceUntilEnded()
    {
        Assert.Equal(1, Start());
        Assert.Equal(0, Start());
        AtInv.endThreads();
        Assert.Equal(1, Start());
    }

    [Fact]
    public void CamerasNeverShareAnId()
    {
        AtInv.setFaceCamera(2);
        // Taking the id the other camera holds sets that other camera to -1.
        AtInv.setFrontCamera(2);
        Assert.Equal(-1, Module1.dev_face);
        AtInv.setFaceCamera(2);
        Assert.Equal(-1, Module1.dev_front);
    }

    [Fact]
    public void CallInversMovesTheHand()
    {
        float* hand = Module1.ivk_model(0) + 131;
        Assert.Empty(Said(() => AtInv.callInvers(10, 20, 30, 2)));
        Assert.Equal(0, hand[0]);
        Start();
        Assert.EndsWith(" 30", Said(() => AtInv.callInvers(10, 20, 30, 2)));
        Assert.EndsWith(" 0", Said(() => AtInv.callInvers(10, -40, 30, 9)));
        // Moves add up at a thousandth per unit: 10, 20, 30 then 10, -40, 30 sum to 20, -20, 60.
        Assert.Equal(0.02, hand[0], 5);
        Assert.Equal(-0.02, hand[1], 5);
        Assert.Equal(0.06, hand[2], 5);
    }

    [Fact]
    public void SetCpointAndCallPanel()
    {
        Assert.Equal("set_cpint 1 2 3 4 5 6 7 True", Said(() => AtInv.setCpoint(1, 2, 3, 4, 5, 6, 7, true)));
        // Before Start, callPanel prints nothing, while setCpoint already prints.
        Assert.Empty(Said(() => AtInv.callPanel(3, 4)));
        Start();
        Assert.Equal("call_panel 3 4", Said(() => AtInv.callPanel(3, 4)));
    }

    [Fact]
    public void AtGetTimeFollowsTheClock()
    {
        uint t = AtInv.at_GetTime();
        Thread.Sleep(60);
        // Asking for 50 rather than 60 leaves room for coarse tick resolution, and the uint
        // subtraction still works across a wrap.
        Assert.True(AtInv.at_GetTime() - t >= 50);
    }
}
