using System;

/// <summary>
/// The start: loads the scene, then reads one command a line from standard input and prints what
/// the player sees after each. Saved data lives in PlayerPrefs.prefs in the working folder.
/// </summary>
public static class Program
{
    public const string PrefsFile = "PlayerPrefs.prefs";

    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Scene scene = new Scene(PrefsFile);
        Console.Write(scene.Describe());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            try
            {
                if (!scene.Run(line))
                {
                    return;
                }
            }
            catch (Exception error) when (error is ArgumentException || error is FormatException || error is IndexOutOfRangeException)
            {
                Console.WriteLine(error.Message);
            }
            Console.Write(scene.Describe());
        }
    }
}
