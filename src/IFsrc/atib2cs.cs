/*
 * Starts a loop on a background thread and offers static calls into Module1 once it runs.
 * Module1.loaded_obj is the shared flag: startThreads sets it to 1 before the loop thread starts,
 * endThreads sets it back to 0, and callPanel and callInvers do nothing while it is 0. initialise
 * must therefore run before the other calls take effect.
 */
using System.Runtime.InteropServices;



public unsafe partial class AtInv {


    public static unsafe int initialise(int argc, sbyte** argv, [MarshalAs(UnmanagedType.U1)] bool use_RPU10, int width, int height)
    {
        // A second call returns 0 here, so no second loop thread is started.
        if (Module1.loaded_obj != 0)
        {//すでに起動してたら
            return 0;
        }

        //ivkbase.cの初期設定を上書き
        Module1.flg_readSV = 1;

        Module1.useRPU = use_RPU10;

        startThreads();
        Module1.smt_init(argc, argv, width, height);
        return 1;
    }



    public static int setFaceCamera(int camera_ID)
    {
        Module1.dev_face = camera_ID;
        // Face and front cameras cannot share an ID: with front at 2, setFaceCamera(2) sets face
        // to 2 and front to -1.
        if (camera_ID == Module1.dev_front)
        {
            Module1.dev_front = -1;
        }
        return camera_ID;
    }

    public static int setFrontCamera(int camera_ID)
    {
        Module1.dev_front = camera_ID;
        if (Module1.dev_face == camera_ID)
        {
            Module1.dev_face = -1;
        }
        return camera_ID;
    }

    public static void setCpoint(int id, int mother, double trcX, double trcY, double trcZ, double w, double h, [MarshalAs(UnmanagedType.U1)] bool contact)
    {
        Module1.set_cpint(id, mother, trcX, trcY, trcZ, w, h, contact);
    }

    // 起動、ループは裏のスレッドで
    static void startThreads()
    {
        Module1.loaded_obj = 1;
        // As a background thread, the loop does not keep the process alive on exit.
        new Thread(Module1.smt_loop) { IsBackground = true }.Start();
    }

    // 後始末
    public static void endThreads()
    {
        //ループ終わらせる
        Module1.loaded_obj = 0;

        //グローバルな構造体終わらせる
        Module1.smt_exit();

        //グラフィック解放直前にBEEP音
        Module1.MessageBeep(0x00000030);
        
    }

    public static uint at_GetTime()
    {
        return Module1.atTIME_get();
    }
	
	
    public static void callPanel(int x, int y)
    {
        if (Module1.loaded_obj != 0)
        {
            Module1.call_panel(x, y);
        }
    }
	
	

    public static void callInvers(int x, int y, int z, int n)
    {
        if (Module1.loaded_obj != 0)
        {
            float t, h, b;
            int a;
            // Clears the value of 1 that initialise set.
            Module1.flg_readSV = 0;
            // Offsets are in thousandths: x = 250 adds 0.25 to model entry 131.
            t = (float)(Module1.ivk_model(0)[131] + x * 0.001);
            h = (float)(Module1.ivk_model(0)[132] + y * 0.001);
            b = (float)(Module1.ivk_model(0)[133] + z * 0.001);
            // An n outside 0 to 5 keeps a at 0.
            a = 0;
            if (n == 0)
            {//release
                a = 1;
            }
            else if (n == 1)
            {//jankenpin
                a = 37;
            }
            else if (n == 2)
            {//point
                a = 30;
            }
            else if (n == 3)
            {//ok
                a = 23;
            }
            else if (n == 4)
            {//two
                a = 12;
            }
            else if (n == 5)
            {//pinch
                a = 6;
            }
            Module1.call_invers(t, h, b, a);

        }

    }

}
