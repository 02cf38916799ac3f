using System;

namespace Obsalin.Example
{
    // The calling program's part: opens the settings dialog on a session, then prints what it saved.
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var session = new AppSession("tonaton", "Tonaton.com", new AppSettings());
            new FrmTonatonComSetting(session).ShowDialog();
            foreach (var property in typeof(AppSettings).GetProperties())
                Console.WriteLine($"{property.Name}: {property.GetValue(session.Cfg)}");
            Console.WriteLine($"LastUpdate: {session.LastUpdate:o}");
        }
    }
}
