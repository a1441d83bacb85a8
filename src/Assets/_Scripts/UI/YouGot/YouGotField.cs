/*
 * Shows the cards won from a chest. Setup stores the chest and card list and plays a rise
 * animation, and go_up_end starts a coroutine that draws the visible cards one at a time. Each
 * card goes into a pooled view, which is parented into one of several row containers, and a count
 * event is published for it. The last card switches the chest to waiting for a final click. hide
 * resets the panel and deactivates the pooled views so they can be reused.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.UI.Cards;
using Assets._Scripts.UI.ChestOpening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using uFrame.Kernel;

namespace Assets._Scripts.UI.YouGot
{
    public class YouGotField : uFrameComponent
    {

        #region fields
        public Animator anim;

        int goup_jhash = Animator.StringToHash("GoUp");
        int gouphigher_jhash = Animator.StringToHash("GoUpHigher");

        public RectTransform[] contentlist;
        public RectTransform holder;

        public List<YouGotCardView> pooling = new List<YouGotCardView>();
        public GameObject prefab;

        List<ChestCard> cards;
        ChestView chest;
        #endregion

        #region public
        public void Setup(ChestView chest , List<ChestCard> cards)
        {
            this.gameObject.SetActive(true);
            this.chest = chest;
            this.cards = cards;
            // More than 13 cards plays the higher rise, e.g. 14 cards uses GoUpHigher and 13 uses
            // GoUp.
            if (cards.Count > 13)
            {
                anim.Play(gouphigher_jhash);
            }
            else
            {
                anim.Play(goup_jhash);
            }
        }
        #endregion

        #region private
        public void hide()
        {
            this.gameObject.SetActive(false);
            (transform as RectTransform).anchoredPosition = new Vector3(0, -1200, 0);
            for (int i = 0; i < pooling.Count; i++)
            {
                pooling[i].gameObject.SetActive(false);
            }
        }


        #region animation

        public void go_up_end()
        {
            StartCoroutine(showresultcards());
        }

        #endregion

        IEnumerator showresultcards()
        {
            // Only cards visible on this screen are drawn, so the row layout and the last-card
            // check use this filtered count, not cards.Count.
            var visible_cards= cards.Where(x => x.isVisibleOnYouGot()).ToList();
            int count = visible_cards.Count;

            float waitpercard = 0.08f;
            for (int i = 0; i < count; i++)
            {
                // The pool grows only when it holds no view for this index yet, so views from an
                // earlier opening are reused in order.
                if (pooling.Count <= i)
                {
                    GameObject go = Instantiate(prefab, holder);
                    pooling.Add(go.GetComponent<YouGotCardView>());
                }
                bool islast = i == count - 1;
                drawCard(visible_cards[i] , pooling[i] , i , count , islast);
                // Waits 0.08 seconds between cards, so 10 cards take about 0.8 seconds to appear.
                yield return new WaitForSeconds(waitpercard);
            }
        }

        void drawCard(ChestCard card , YouGotCardView view , int drawcount , int maxcount , bool lastcard)
        {
                view.transform.SetParent(contentlist[getcontentpos(drawcount, maxcount)]);

            view.Setup(card.Rewardcard);

            // Published once for each drawn card.
            Publish(new CountValue(VALUE_TYPE.ENDCARD));

            // Only the last card changes the chest state, right after its own count event.
            if (lastcard)
            {
                Publish(new ChestViewChangeState(CHEST_OPENING_CHEST_STATE.WAIT_FOR_LAST_CLICK));
            }
        }

        int getcontentpos(int drawcount , int maxcount)
        {
            // Converts the zero-based index to one-based before comparing. With 6 cards, indices 0
            // to 2 go to row 0 and indices 3 to 5 go to row 1.
            drawcount++;
            if (maxcount  <=4)  //0
            {
                return 0;
            }
            else if (maxcount <= 6)  //0-1
            {
                if (drawcount <= 3)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else if (maxcount <= 8)  //0-1
            {
                if (drawcount <= 4)
                {
                    return 0;
                }
                
                    return 1;
               
            }
            else if (maxcount <= 9)  //0-1
            {
                if (drawcount <= 5)
                {
                    return 0;
                }
                else if (drawcount <= 9)
                {
                    return 1;
                }
            }else if (maxcount <= 20)  //0-1-2-3
            {
                // With 10 to 20 cards, each row holds five. For example, index 12 becomes 13 and
                // lands in row 2.
                if (drawcount <= 5)
                {
                    return 0;
                }
                else if (drawcount <= 10)
                {
                    return 1;
                }
                else if (drawcount <= 15)
                {
                    return 2;
                }
                else if (drawcount <=20)
                {
                    return 3;
                }
              }
            // Reached only with more than 20 cards, and every one of those cards goes to row 0.
            return 0;
        }
        #endregion
    }
}
