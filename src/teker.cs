/*
 * Drives one wheel slot in a shop. num 1 to 9 picks the PlayerPrefs key, teker1 to teker9, that
 * holds the slot's owned index into wheel. Start and refresh show the owned wheel. select_wheel
 * previews another wheel and shows obj only when the preview differs from the owned one. buy_wheel
 * then charges 500 coins and saves the previewed index. tekerID carries the preview between the
 * two calls, so buying before any selection stores 0.
 */
using UnityEngine.UI;
using UnityEngine;

public class teker : MonoBehaviour {
    /// <summary>
    /// Last previewed wheel index, set only by select_wheel.
    /// </summary>
    private int tekerID;
    public Sprite[] wheel;
    private int pul;
    public GameObject obj;
    /// <summary>
    /// Values outside 1 to 9 match no branch, so Start keeps the sprite set in the scene.
    /// </summary>
    public int num;
    // Use this for initialization
    void Start() {
        if (num == 1)
        {
            // A missing key reads 0, so an unsaved slot shows wheel[0]. A saved index past the end
            // of wheel throws.
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker1")];
        }else if(num == 2)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker2")];
        }
        else if (num == 3)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker3")];
        }
        else if (num == 4)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker4")];
        }
        else if (num == 5)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker5")];
        }
        else if (num == 6)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker6")];
        }
        else if (num == 7)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker7")];
        }
        else if (num == 8)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker8")];
        }
        else if (num == 9)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker9")];
        }
        // Hidden at start because the displayed wheel is the owned one.
        obj.SetActive(false);
    }

    // Update is called once per frame
    void Update() {
        
    }
    /// <summary>
    /// If teker3 holds 2, select_wheel(4) on slot 3 shows obj and wheel[4], and select_wheel(2)
    /// hides obj again.
    /// </summary>
    public void select_wheel(int id)
    {
        if (num == 1)
        {
            if (PlayerPrefs.GetInt("teker1") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 2)
        {
            if (PlayerPrefs.GetInt("teker2") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 3)
        {
            if (PlayerPrefs.GetInt("teker3") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 4)
        {
            if (PlayerPrefs.GetInt("teker4") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 5)
        {
            if (PlayerPrefs.GetInt("teker5") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 6)
        {
            if (PlayerPrefs.GetInt("teker6") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 7)
        {
            if (PlayerPrefs.GetInt("teker7") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 8)
        {
            if (PlayerPrefs.GetInt("teker8") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        else if (num == 9)
        {
            if (PlayerPrefs.GetInt("teker9") == id)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
            }
        }
        // The sprite swaps and tekerID is stored whatever num is.
        gameObject.GetComponent<SpriteRenderer>().sprite = wheel[id];
        tekerID = id;
    }

    /// <summary>
    /// Reads the saved balance rather than a cached one; below 500 nothing changes. A balance of
    /// 1200 becomes 700, and the slot key takes tekerID.
    /// </summary>
    public void buy_wheel()
    {
        pul = PlayerPrefs.GetInt("coin");
        if (pul >= 500)
        {
            obj.SetActive(false);
            pul -= 500;
            PlayerPrefs.SetInt("coin", pul);
            if (num == 1)
            {
                PlayerPrefs.SetInt("teker1", tekerID);
            } else if (num == 2) {
                PlayerPrefs.SetInt("teker2", tekerID);
            }
            else if (num == 3)
            {
                PlayerPrefs.SetInt("teker3", tekerID);
            }
            else if (num == 4)
            {
                PlayerPrefs.SetInt("teker4", tekerID);
            }
            else if (num == 5)
            {
                PlayerPrefs.SetInt("teker5", tekerID);
            }
            else if (num == 6)
            {
                PlayerPrefs.SetInt("teker6", tekerID);
            }
            else if (num == 7)
            {
                PlayerPrefs.SetInt("teker7", tekerID);
            }
            else if (num == 8)
            {
                PlayerPrefs.SetInt("teker8", tekerID);
            }
            else if (num == 9)
            {
                PlayerPrefs.SetInt("teker9", tekerID);
            }
            // Writes the new balance and wheel choice to disk at once.
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Puts back the owned wheel's sprite after a preview. obj is left as it is.
    /// </summary>
    public void refresh()
    {

        if (num == 1)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker1")];
        } if (num == 2)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker2")];
        } if (num == 3)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker3")];
        } if (num == 4)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker4")];
        } if (num == 5)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker5")];
        } if (num == 6)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker6")];
        } if (num == 7)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker7")];
        } if (num == 8)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker8")];
        } if (num == 9)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = wheel[PlayerPrefs.GetInt("teker9")];
        }
    }
}
