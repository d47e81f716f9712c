// The host example: does the engine's part that is not here. It boots the game as the player would (the
// promotion scene, then Main_Scene with the persistent objects, then the named scene), builds each scene in
// code, and plays it from commands read on standard input, one a line.
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1 || !Scenes.Has(args[0]))
            {
                Console.Error.WriteLine("usage: dotnet run --project examples/Host -- <Scene>");
                Console.Error.WriteLine("scenes: " + string.Join(", ", Scenes.Playable));
                return 2;
            }
            Game.Boot(args[0]);
            string line;
            while ((line = Console.ReadLine()) != null)
                if (!Commands.Run(line)) break;
            return 0;
        }
    }
}
