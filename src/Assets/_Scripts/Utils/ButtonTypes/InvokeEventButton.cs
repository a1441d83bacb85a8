using Assets._Scripts.Services.Utils;
using TMPro;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Verwendung gleich wie bei dem Unity Standard Button, das Script muss nur an die Stelle angehängt werden
/// und muss nicht beim MouseCliclListner angebracht werden
/// Die OnClick Methode wird dann wie gewohnt mit Unity Editor gesetzt
/// </summary>
[RequireComponent(typeof(OnClickScaler))]
public class InvokeEventButton : uFrame.Kernel.uFrameComponent, IButton
{

    /// <summary>
    /// Events, die beim Klick auf den Button ausgeführt werden
    /// </summary>
    public UnityEvent events;
    /// <summary>
    /// Zeigt einen ButtonText an
    /// </summary>
    public TMP_Text text;
    /// <summary>
    /// Hintergrundbild des Buttons (optional)
    /// in dem falle das der Button ein Bild ist, wird er auf den gemacht um ihn grau zu machen
    /// </summary>
    public Image background;

    private CanvasGroup canvasgroup;
    private bool clickable = true;

    /// <summary>
    /// Steuert ob der Button eine Tonspur wiedergibt wenn er betätigt wird
    /// </summary>
    public bool withsoundevent = true;

    public Image Background
    {
        get
        {
            if (background == null)
            {
                background = GetComponent<Image>();
            }

            return background;
        }
        set
        {
            background = value;
        }
    }

    /// <summary>
    /// Wird vom Unity Onclick Event aufgerufen
    /// </summary>
    public void startAction()
    {
        if (clickable == true)
        {
            if (withsoundevent)
            {
                Publish(new ButtonClick());
            }

            events.Invoke();
        }     
    }

    #region ButtonText

    public void setButtonText(string value)
    {
        if (text != null)
        {
            text.text = value;
        }
        else
        {
            Debug.LogError("Versucht einen ButtonText zu setzen ohne Text");
        }
    }

    #endregion

    /// <summary>
    /// Setzt die Events des Buttons zurück 
    /// </summary>
    public void resetEvents()
    {
        events.RemoveAllListeners();
    }

    /// <summary>
    /// Setzt komplett zurück
    /// </summary>
    public void reset()
    {
        resetEvents();
        setClickable(true, true);
    }

    /// <summary>
    /// Erlaubt dem Button zu klicken macht in grau wenn es nicht geht
    /// </summary>
    /// <param name="colorstatus">wenn nicht zu klicken auf false setzen, dann wird der button grey gemacht</param>
    /// <param name="clickstatus">wenn nicht zu klciken auf false setzen</param>
    public void setClickable(bool colorstatus, bool clickstatus)
    {
        if (canvasgroup == null)
        {
            canvasgroup = GetComponent<CanvasGroup>();
        }

        if (background == null)
        {
            background = GetComponent<Image>();
        }

        clickable = clickstatus;

        if (background != null)
        {
            if (canvasgroup != null)
            {
                if (colorstatus)
                {
                    canvasgroup.alpha = 1;
                }
                else
                {
                    canvasgroup.alpha = 0.5f;
                }
            }
            else
            {
                if (colorstatus)
                {
                    background.material = null;
                }
                else
                {
                    background.material = MaterialService.Gray;
                }
            }
        }
    }

    public void setloading()
    {
        setButtonText(TextMeshImage.loading);
        setClickable(false, false);
    }

    public void setloadingend(string value)
    {
        setButtonText(value);
        setClickable(true, true);
    }
}
