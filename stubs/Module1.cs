// 代役: ネイティブコア(ivkbase.c)。IK、描画、カメラ、RPU-10、MessageBeepの代わりに表示だけ
using System.Runtime.InteropServices;

public static unsafe class Module1
{
    public static int loaded_obj, flg_readSV, dev_face, dev_front;
    public static bool useRPU;

    //手のx,y,zは131から
    static float* model = (float*)NativeMemory.AllocZeroed(536);

    public static float* ivk_model(int id)
    {
        return model;
    }

    //IK
    public static void call_invers(float t, float h, float b, int a)
    {
        model[131] = t;
        model[132] = h;
        model[133] = b;
        Console.WriteLine($"call_invers {t} {h} {b} {a}");
    }

    public static void smt_init(int argc, sbyte** argv, int width, int height)
    {
        Console.WriteLine($"smt_init {width}x{height} useRPU {useRPU}");
    }

    public static void smt_exit()
    {
        NativeMemory.Clear(model, 536);
    }

    public static void set_cpint(int id, int mother, double x, double y, double z, double w, double h, bool contact)
    {
        Console.WriteLine($"set_cpint {id} {mother} {x} {y} {z} {w} {h} {contact}");
    }

    public static void call_panel(int x, int y)
    {
        Console.WriteLine($"call_panel {x} {y}");
    }

    public static uint atTIME_get()
    {
        return (uint)Environment.TickCount;
    }

    /// <summary>
    /// Ignores type and always returns true after a console beep, unlike Win32 MessageBeep, which
    /// plays the sound type selects and can report failure.
    /// </summary>
    public static bool MessageBeep(uint type)
    {
        Console.Beep();
        return true;
    }

    //描画なし、1フレーム待つ
    public static void smt_loop()
    {
        while (loaded_obj != 0)
        {
            Thread.Sleep(16);
        }
    }
}
