using System;

namespace Host
{
	/// <summary>
	/// Starts the game as a player would and reads the host's commands from standard input, one a
	/// line; with no more input it quits.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			GameHost.Start();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (!GameHost.Execute(line)) return 0;
			}
			GameHost.Execute("quit");
			return 0;
		}
	}
}
