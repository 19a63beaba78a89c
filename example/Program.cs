/*
 * Reads the configuration file named by the first argument and prints its settings. Then it reads
 * error data from the second argument and prints each detail with its decoded bit, and feeds
 * sample messages to a console event handler. Last, it shows a small window, saves an image of it
 * to the third argument and reopens that file to report its size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApp12;

// Example.exe CONFIG.xml ERRDATA.xml OUT.png
static class Program
{
    static void Main(string[] args)
    {
        ConfigData config = (ConfigData)XmlIO.Import(args[0], typeof(ConfigData));
        // Import gives null for a missing or unreadable file, so defaults are built and written
        // back for the next run.
        if (config == null)
        {
            config = new ConfigData();
            XmlIO.Export(args[0], config);
        }
        Console.WriteLine("settings: IPAddress={0} Port={1} Lim={2}", config.IPAddress, config.Port, config.Lim);

        ERRDATA err = (ERRDATA)XmlIO.Import(args[1], typeof(ERRDATA));
        if (err == null)
            Console.WriteLine("error data: {0} can't be read", args[1]);
        else
        {
            Console.WriteLine("error data: Responce={0} Index={1}", err.Responce, err.Index);
            foreach (ERRDETAIL d in err.Detail)
                Console.WriteLine("  Level={0} Name={1} Bit={2} -> {3}", d.Level, d.Name, d.Bit, d.getErrorBit());
        }

        EventHandler<AccessServerEventArgs> accessServer = (sender, e) =>
            Console.WriteLine("event: {0:HH:mm:ss.fff} AcsID={1} Type={2} Message={3}", e.AtTime, e.AcsID, e.Type, e.Message);
        string[] tokens = { TxtCommand.Entry, TxtCommand.UserList, TxtCommand.NewUser, TxtCommand.SysMsg, TxtCommand.UsrMsg, TxtCommand.HstMsg };
        // Each token gets its index plus one and its index, so the third token passes 3 and 2.
        for (int i = 0; i < tokens.Length; i++)
            accessServer(null, new AccessServerEventArgs(tokens[i], (ulong)i + 1, (uint)i));

        using (Form form = new Form { Text = "Back end", Size = new Size(320, 200), BackColor = Color.SteelBlue })
        {
            form.Controls.Add(new Label { Text = "PrintIt.Save", Location = new Point(20, 20), AutoSize = true, ForeColor = Color.White });
            form.Show();
            // This pumps messages for about half a second (50 × 10 ms) so the window is painted
            // before it is captured.
            for (int i = 0; i < 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            // The capture runs inside the using block, while the form and its handle still exist.
            PrintIt.Save(form.Handle, args[2]);
        }
        using (Bitmap png = new Bitmap(args[2]))
            Console.WriteLine("window saved: {0} ({1}x{2})", args[2], png.Width, png.Height);
    }
}
