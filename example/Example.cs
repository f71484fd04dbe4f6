/*
 * Calls each AtInv entry once in order, from initialise to endThreads, and prints what they
 * return.
 */
#:project ../src/IFsrc
#:property AllowUnsafeBlocks=true
unsafe
{
    Console.WriteLine("initialise: " + AtInv.initialise(0, null, true, 640, 480));
}
Console.WriteLine("setFaceCamera: " + AtInv.setFaceCamera(0));
Console.WriteLine("setFrontCamera: " + AtInv.setFrontCamera(1));
AtInv.setCpoint(0, -1, 0.1, 0.2, 0.3, 0.05, 0.05, true);
AtInv.callPanel(320, 240);
AtInv.callInvers(10, 20, 30, 2);
AtInv.callInvers(-5, 0, 15, 5);
Console.WriteLine("at_GetTime: " + AtInv.at_GetTime());
AtInv.endThreads();
// Printed after endThreads to show the loaded_obj value it leaves behind.
Console.WriteLine("endThreads: loaded_obj " + Module1.loaded_obj);
