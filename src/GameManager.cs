/*
 * Keeps the chosen level and car, and a car object, in one shared instance.
 */
using UnityEngine;

public class GameManager
{
    public static GameManager Instance = new GameManager();
    public int selected_Level;
    public int selected_Car;
    public GameObject car;
}
