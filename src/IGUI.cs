/*
 * Declares the callbacks through which game code reports events and stat values to a display, plus
 * a message box drawn with Unity's immediate-mode GUI. Box geometry is kept in layout units that
 * UnityMain.ConvertX and ConvertY turn into screen pixels. Display must run on every GUI pass to
 * stay visible, and pressing Ok clears UnityMain.messageBox so that the box stops being drawn.
 */
using UnityEngine;

public interface IGUI
{
    void Msg(string message);
    void ItemFeedback(Item item);
    void DayFeedback(int day);
    void AllowAction();
    void EndTurn();
    void EndGame(GameMain.EndingFlag ending);
    void CashFeedback(int cash);
    void DepressionFeedback(int depression);
    void CourageFeedback(int courage);
    void SocialFeedback(int social);
    void HopeFeedback(int hope);
    void HealthFeedback(int health);
    void ParentFeedback(int parent);
    void WelfareFeedback(int welfare);
    void MMOSubscriptionFeedback(int cost);
    void RentFeedback(int rent);
    void IllnessFeedback(int illness);
    void FoodFeedback(Item item);
    void FoodFailedFeedback();
    void FoodFinishFeedback();
    void BoardFeedback();
    void MMOFeedback();
    void InvoluntaryMMOFeedback();
    void MMOFailFeedback();
    void MMOCantFeedback();
    void OutsideFeedback();
    void WorkFeedback();
    void WelfareApplyFeedback();
    void ParentDropFeedback(int amount);
    void GetSickFeedback(int duration);

    void OutsideFinishFeedback();
    void WelfareChangeFeedback(int change);
    void WelfareFailFeedback();
    void WorkFinishFeedback(int amount);

}

public class MessageBox
{
    public float left;
    public float top;
    public float height;
    public float width;
    public string message;
    /// <summary>
    /// When set, the button reads GAME OVER and pressing it leaves the box open.
    /// </summary>
    public bool ending = false;
    public string header = "";
    public string story = "";

    /// <summary>
    /// The int arguments are stored as floats and use the same layout units as the other
    /// constructors.
    /// </summary>
    public MessageBox(int left, int top, int width, int height, string message)
    {
        this.left = left;
        this.top = top;
        this.width = width;
        this.height = height;
        this.message = message;
    }

    public MessageBox(string message)
    {
        left = 30;
        top = 30;
        width = 40;
        height = 15;
        this.message = message;
    }

    /// <summary>
    /// Builds the larger ending or story box; message stays empty, so header and story carry the
    /// text.
    /// </summary>
    public MessageBox(string header, string story, bool ending)
    {
        this.ending = ending;
        this.header = header;
        this.story = story;
        left = 10;
        top = 10;
        width = 80;
        height = 55;
        message = "";
    }

    public void Display()
    {
        string text = "Ok";
        if (ending)
        {
            text = "GAME OVER";
        }
        GUI.Box(new Rect(UnityMain.ConvertX(left), UnityMain.ConvertY(top), UnityMain.ConvertX(width), UnityMain.ConvertY(height)), "", UnityMain.windowstyle);
        // The message area is 10 units shorter than the box, leaving room for the button.
        GUI.TextArea(new Rect(UnityMain.ConvertX(left), UnityMain.ConvertY(top), UnityMain.ConvertX(width), UnityMain.ConvertY(height - 10)), message, UnityMain.messageBoxStyle);

        // The 20-wide button is centred horizontally: the default box (left 30, width 40) puts it
        // at 40, and its top is 30 + 15 - 7.5 = 37.5.
        if (GUI.Button(new Rect(UnityMain.ConvertX(left + width / 2 - 10), UnityMain.ConvertY(top + height - 7.5f), UnityMain.ConvertX(20), UnityMain.ConvertY(5)), text, UnityMain.buttonStyle))
        {
            if (!ending)
            {
                UnityMain.messageBox = null;
            }
            else
            {
                //I GIVE UP -- GAME OVER
            }
        }
        // Header and story are drawn after the message, so they cover the top of the box.
        if (header != "")
        {
            GUI.TextArea(new Rect(UnityMain.ConvertX(left), UnityMain.ConvertY(top), UnityMain.ConvertX(width), UnityMain.ConvertY(7.5f)), header, UnityMain.headerStyle);
            GUI.TextArea(new Rect(UnityMain.ConvertX(left), UnityMain.ConvertY(top + 7.5f), UnityMain.ConvertX(width), UnityMain.ConvertY(37.5f)), story, UnityMain.storyStyle);
        }
    }
}
