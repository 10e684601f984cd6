// Starts the game: builds the scene, then takes one command a line until quit or the end of input.
Scene scene = new Scene();
string line;
while ((line = System.Console.ReadLine()) != null && line.Trim() != "quit")
	scene.Run(line);
// Unity writes PlayerPrefs on quit.
UnityEngine.PlayerPrefs.Save();
