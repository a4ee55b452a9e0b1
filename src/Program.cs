namespace GalneZo { static class Program { static void Main() {} } class MainForm { public static string push_str; } }
