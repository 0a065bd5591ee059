using System.Windows.Forms;

namespace MultiClientTcp
{
    // The base of every minigame window: made by User.StartMinigame with the user, and given the data the server sends it.
    public abstract class MinigameTemplate : Form
    {
        public abstract void interpretData(DataTemplate data);
    }
}
