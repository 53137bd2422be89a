// Example host: plays Unity's part for the scripts. It builds the scene's objects, then runs one
// frame a line of standard input and prints the cube's rotation, position and scale.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

Screen.height = 1920;
EventSystem.current = new GameObject().AddComponent<EventSystem>();
Game game = new GameObject().AddComponent<Game>();
game.gameMode = args.Length > 0 ? Enum.Parse<GameMode>(args[0]) : GameMode.Normal;
GameObject cube = new GameObject();
GameObject controller = new GameObject();
TouchControl touchControl = controller.AddComponent<TouchControl>();
touchControl.cube = cube;
touchControl.cubemapOpen = cube.AddComponent<CubeMapOpen>();
touchControl.IsCanRotateY = args.Length > 1 && args[1] == "rotateY";
controller.SendMessage("Start");
Console.WriteLine(Tips.GetTips());

// A line is a frame: touches separated by ';', each "phase x y dx dy"; "reset" calls ResetInfo.
string line;
while ((line = Console.ReadLine()) != null) {
    if (line.Trim() == "reset") {
        touchControl.ResetInfo();
        continue;
    }
    string[] touchTexts = line.Split(';', StringSplitOptions.RemoveEmptyEntries);
    Touch[] touches = new Touch[touchTexts.Length];
    for (int i = 0; i < touches.Length; i++) {
        string[] parts = touchTexts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] numbers = parts.Skip(1).Select(part => float.Parse(part, CultureInfo.InvariantCulture)).ToArray();
        touches[i] = new Touch {
            fingerId = i,
            phase = Enum.Parse<TouchPhase>(parts[0]),
            position = new Vector2(numbers[0], numbers[1]),
            deltaPosition = new Vector2(numbers[2], numbers[3])
        };
    }
    Input.touches = touches;
    controller.SendMessage("Update");

    Transform transform = cube.transform;
    Vector3[] vectors = { transform.eulerAngles, transform.position, transform.localScale };
    Console.WriteLine(string.Join(" ", vectors.SelectMany(v => new[] { v.x, v.y, v.z })
        .Select(f => f.ToString("0.###", CultureInfo.InvariantCulture))));
}
