namespace Memon.Properties { internal class Resources { internal static string memon; } }
