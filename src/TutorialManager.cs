/*
 * Keeps one boolean per name in a static map; SetState adds a name or overwrites its value.
 */
using System.Collections.Generic;

public static class TutorialManager
{
    static Dictionary<string, bool> m_states = new Dictionary<string, bool>();

    public static void SetState(string name, bool value)
    {
        m_states[name] = value;
    }
}
