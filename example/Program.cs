// Starts the game as the Unity player would, then takes one action a line from standard input
// (see Sahne.Komut and the README) and prints what "show" asks for.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Sahne.Kur(args.Length > 0 ? args[0] : "playerprefs.txt");
        Console.Write(Sahne.Goster());
        string satir;
        while ((satir = Console.ReadLine()) != null)
        {
            string cikti = Sahne.Komut(satir);
            if (cikti != "") Console.Write(cikti.EndsWith("\n") ? cikti : cikti + "\n");
        }
    }
}
