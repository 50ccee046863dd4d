using System;
using System.Text;
using ZenvoTia;
using ZenvoTia.Math;

// Example for the ZenvoTia library: sends a message on a named IPC channel (the side that the
// ClickScript editor's server plays; the editor itself only reads), then shows the native vector,
// matrix and colour wrappers, the GUI wrappers (GuiExample.cs) and the graphics wrappers (GraphicsExample.cs).
//   ZenvoTiaExample [<channel> <message>]
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length >= 2)
        using (var channel = new IPC.IPCChannelTypeClass())
        {
            if (!IPC.OpenChannel(args[0], channel, 1024 * 1024))
            {
                Console.WriteLine("cannot open channel " + args[0]);
                return 1;
            }
            byte[] message = Encoding.ASCII.GetBytes(args[1]);
            Console.WriteLine("sent {0} bytes on {1}; {2} unread", IPC.WriteChannel(channel, message, 0), args[0], IPC.GetUnreadChannelBytes(channel, 0));
        }
        using (var position = new Vector3Class(1, 2, 2))
        using (var matrix = new Matrix3DClass())
        {
            matrix.Set_Identity();
            matrix.Rotate_Z((float)(System.Math.PI / 2));
            matrix.Translate(position);
            var moved = new Vector3Class();
            matrix.Get_Translation(ref moved);
            Console.WriteLine("|(1,2,2)| = {0}; after a quarter turn about Z it moves to ({1:0.##}, {2:0.##}, {3:0.##})", position.Length, moved.X, moved.Y, moved.Z);
        }
        var colour = new RGBAWrapperClass();
        colour.Lerp(new RGBAWrapperClass(1, 0, 0, 1), new RGBAWrapperClass(0, 0, 1, 1), 0.5f);
        Console.WriteLine("half way from red to blue: R={0} G={1} B={2} A={3}", colour.Get_Red_Byte(), colour.Get_Green_Byte(), colour.Get_Blue_Byte(), colour.Get_Alpha_Byte());
        GuiExample.Run();
        GraphicsExample.Run();
        return 0;
    }
}
