/*
 * Plays the game's sound effects in response to events published elsewhere. Setup registers the
 * service in the kernel container, loads every clip from Resources into fields and enum-keyed
 * dictionaries, takes the required AudioSource and then subscribes one handler per event type.
 * Each handler calls a small play method. That method checks the player's SoundOn flag through the
 * injected PlayerService and fires the clip with PlayOneShot on the single shared source, so
 * effects can overlap. Several events share a clip. A dictionary lookup throws for any enum key
 * that loadSounds did not add.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ArenaView;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.ChestField;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.Menu;
using Assets._Scripts.Events.Prestige;
using Assets._Scripts.Events.Shop;
using Assets._Scripts.Events.Spinner;
using Assets._Scripts.Events.StrikeView;
using Assets._Scripts.Events.UpgradeView;
using Assets._Scripts.Events.User;
using System;
using System.Collections.Generic;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Events.Sound
{
    /// <summary>
    /// Unity adds an AudioSource when this component is added, so the GetComponent call in Setup
    /// has a source to return.
    /// </summary>
    [RequireComponent(typeof(AudioSource))]
    class SoundService : SystemServiceMonoBehavior
    {

        /// <summary>
        /// Filled by InjectAll in Setup. Every play method reads pservice.Player.SoundOn, so this
        /// must be set before any event arrives.
        /// </summary>
        [uFrame.IOC.Inject]
        public PlayerService pservice;


        /// <summary>
        /// The one source every clip plays on. One-shots layer on it, and the Stop call in
        /// play_cardsound cuts off all of them at once.
        /// </summary>
        AudioSource audio_sounds;

        AudioClip levelup;
        AudioClip menuswipe;
        AudioClip buttonclick;
        AudioClip lightening;
        AudioClip showattributeitem;
        AudioClip upgradecard;
        AudioClip startboost;
        AudioClip screenshot;
        AudioClip spinningwheel;

        /// <summary>
        /// Clip for a drawn PlayCard, keyed by its rarity. Only the four rarities added in
        /// loadSounds are present.
        /// </summary>
        Dictionary<CARD_RARITY, AudioClip> getcardsounds = new Dictionary<CARD_RARITY, AudioClip>();
        /// <summary>
        /// Clip for a drawn resource card, keyed by CardType. It holds only GEMS and GOLD.
        /// </summary>
        Dictionary<CARD_TYPE, AudioClip> getressourcecardsounds = new Dictionary<CARD_TYPE, AudioClip>();
        /// <summary>
        /// Counting clips for CARD, GOLD, GEMS and ENDCARD. The CARD clip also serves as the
        /// spinner tick.
        /// </summary>
        Dictionary<VALUE_TYPE, AudioClip> countvaluessound = new Dictionary<VALUE_TYPE, AudioClip>();

        /// <summary>
        /// Maps each chest type to its opening clip. Several types share one clip object; see
        /// loadSounds.
        /// </summary>
        Dictionary<CHEST_TYPE, AudioClip> openchestssound = new Dictionary<CHEST_TYPE, AudioClip>();

        /// <summary>
        /// Clips for receiving a value, holding GOLD, GEMS and XP only. Asking here for CARD or
        /// ENDCARD throws KeyNotFoundException.
        /// </summary>
        Dictionary<VALUE_TYPE, AudioClip> getvaluesound = new Dictionary<VALUE_TYPE, AudioClip>();

        public override void Setup()
        {
            // Registers this instance before InjectAll, so services that ask for SoundService can
            // receive it. InjectAll then fills pservice.
            uFrameKernel.Container.RegisterInstance(this);
            uFrameKernel.Container.InjectAll();

            // initialise your logic for your service here.
            base.Setup();
            // Clips and the AudioSource are set before any subscription is made, because every
            // handler uses them.
            loadSounds();
            audio_sounds = GetComponent<AudioSource>();


            this.OnEvent<PlayArenaSound>().Subscribe(a =>
            {
                playArenaSound(a._arena);
            }).AddTo(Disposer);


            this.OnEvent<PlayerChangedLevel>().Subscribe(_ =>
            {
                playerLevelUp();
            }).AddTo(Disposer);

            this.OnEvent<ChangeMainPanel>().Subscribe(_ =>
            {
                // Changing the main panel and swiping the chest field both play the same menu
                // swipe clip.
                play_menuswipe();
            }).AddTo(Disposer);

            this.OnEvent<ChestFieldSwiped>().Subscribe(_ =>
            {
                play_menuswipe();
            }).AddTo(Disposer);

            this.OnEvent<ButtonClick>().Subscribe(_ =>
            {
                play_buttonclick();
            }).AddTo(Disposer);

            // Card draws go through play_cardsound, which stops the source first so the new card's
            // clip is not layered over earlier sounds.
            this.OnEvent<GetCardFromChest>().Subscribe(a =>
            {
                play_cardsound(a.card);
            }).AddTo(Disposer);

            this.OnEvent<CountValue>().Subscribe(a =>
            {
                play_countvalue(a.type);
            }).AddTo(Disposer);

            this.OnEvent<PlayChestOpenSound>().Subscribe(a =>
            {
                play_openchestsound(a.type);
            }).AddTo(Disposer);

            this.OnEvent<ShowStrikeLightening>().Subscribe(_ =>
            {
                play_lighteningsound();
            }).AddTo(Disposer);

            this.OnEvent<PlayShowAttributeItemSound>().Subscribe(_ =>
            {
                play_showattributeitemsound();
            }).AddTo(Disposer);

            this.OnEvent<SetupUpgradeCard>().Subscribe(_ =>
            {
                play_upgradecard();
            }).AddTo(Disposer);

            // The prestige view reuses the upgrade-card clip.
            this.OnEvent<SetupGoPrestigeView>().Subscribe(_ =>
            {
                play_upgradecard();
            }).AddTo(Disposer);

            this.OnEvent<ShopItemBuyed>().Subscribe(a =>
            {
                play_shopItemBuyed(a.type);
            }).AddTo(Disposer);

            this.OnEvent<PlayGetValueSound>().Subscribe(a =>
            {
                play_getValue(a.type);
            }).AddTo(Disposer);

            this.OnEvent<PlayScreenshotSound>().Subscribe(_ =>
            {
                play_screenshot();
            }).AddTo(Disposer);

            // Each spinner tick reuses the card-count clip through VALUE_TYPE.CARD.
            this.OnEvent<PlaySpinnTickSound>().Subscribe(_ =>
            {
                play_countvalue(VALUE_TYPE.CARD);
            }).AddTo(Disposer);

            this.OnEvent<PlaySpinnerSound>().Subscribe(_ =>
            {
                play_spinnwheel();
            }).AddTo(Disposer);
        }

        /// <summary>
        /// Resources.Load returns null for a path with no clip, and such a null is stored as is.
        /// Dictionary.Add throws on a duplicate key and the dictionaries are filled by field
        /// initialisers, so this may run only once per instance. Setup is its only caller.
        /// </summary>
        void loadSounds()
        {
            levelup = Resources.Load<AudioClip>("Sounds/sfx/levelup");
            menuswipe = Resources.Load<AudioClip>("Sounds/sfx/menu_swipe");
            buttonclick = Resources.Load<AudioClip>("Sounds/sfx/buttonclick");
            showattributeitem = Resources.Load<AudioClip>("Sounds/sfx/card_upgrade_stat");
            upgradecard = Resources.Load<AudioClip>("Sounds/sfx/upgrade_card");

            startboost = Resources.Load<AudioClip>("Sounds/sfx/start_boost");
            screenshot = Resources.Load<AudioClip>("Sounds/sfx/screenshot");
            spinningwheel = Resources.Load<AudioClip>("Sounds/sfx/wheelspinn");

            getcardsounds.Add(CARD_RARITY.COMMON, Resources.Load<AudioClip>("Sounds/sfx/getcards/common"));
            getcardsounds.Add(CARD_RARITY.RARE, Resources.Load<AudioClip>("Sounds/sfx/getcards/rare"));
            getcardsounds.Add(CARD_RARITY.EPIC, Resources.Load<AudioClip>("Sounds/sfx/getcards/epic"));
            getcardsounds.Add(CARD_RARITY.LEGENDARY, Resources.Load<AudioClip>("Sounds/sfx/getcards/legendary"));

            getressourcecardsounds.Add(CARD_TYPE.GEMS, Resources.Load<AudioClip>("Sounds/sfx/getcards/gems"));
            getressourcecardsounds.Add(CARD_TYPE.GOLD, Resources.Load<AudioClip>("Sounds/sfx/getcards/gold"));
            
            countvaluessound.Add(VALUE_TYPE.CARD, Resources.Load<AudioClip>("Sounds/sfx/count_cards"));
            countvaluessound.Add(VALUE_TYPE.GOLD, Resources.Load<AudioClip>("Sounds/sfx/count_gold"));
            countvaluessound.Add(VALUE_TYPE.GEMS, Resources.Load<AudioClip>("Sounds/sfx/count_gems"));
            countvaluessound.Add(VALUE_TYPE.ENDCARD, Resources.Load<AudioClip>("Sounds/sfx/end_card_count"));

            // Each chest clip is loaded once into a local, so chest types that share a sound reuse
            // the same clip object.
            AudioClip wooden = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/wooden");
            AudioClip silver = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/silver");
            AudioClip gold = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/gold");
            AudioClip epic = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/epic");
            AudioClip crown = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/crown");
            AudioClip magical = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/magical");
            AudioClip giant = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/giant");
            AudioClip kingsChest = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/kings_chest");
            AudioClip fortune = Resources.Load<AudioClip>("Sounds/sfx/Chests/Open/fortune");


            openchestssound.Add(CHEST_TYPE.WOODEN, wooden);
            openchestssound.Add(CHEST_TYPE.SILVER, silver);
            openchestssound.Add(CHEST_TYPE.GOLD, gold);
            openchestssound.Add(CHEST_TYPE.GIANT, giant);
            openchestssound.Add(CHEST_TYPE.EPIC, epic);
            openchestssound.Add(CHEST_TYPE.MAGICAL, magical);
            // SUPERMAGICAL, LEGENDARY, DRAFT and LIGHTENING borrow the epic, magical, silver and
            // wooden clips. Both king chest types share kingsChest.
            openchestssound.Add(CHEST_TYPE.SUPERMAGICAL, epic);
            openchestssound.Add(CHEST_TYPE.LEGENDARY, magical);
            openchestssound.Add(CHEST_TYPE.DRAFT, silver);
            openchestssound.Add(CHEST_TYPE.CROWN, crown);
            openchestssound.Add(CHEST_TYPE.LIGHTENING, wooden);
            openchestssound.Add(CHEST_TYPE.LKINGCHEST, kingsChest);
            openchestssound.Add(CHEST_TYPE.KINGCHEST, kingsChest);
            openchestssound.Add(CHEST_TYPE.FORTUNE, fortune);

            // All three tournament chest tiers, which the spinner can place on its wheel, use the
            // magical clip.
            openchestssound.Add(CHEST_TYPE.TOURNEMENT10000_1ST, magical);
            openchestssound.Add(CHEST_TYPE.TOURNEMENT2000_1ST, magical);
            openchestssound.Add(CHEST_TYPE.TOURNEMENT500_1ST, magical);


            lightening = Resources.Load<AudioClip>("Sounds/sfx/lightning");

            getvaluesound.Add(VALUE_TYPE.GOLD, Resources.Load<AudioClip>("Sounds/sfx/get_gold"));
            getvaluesound.Add(VALUE_TYPE.GEMS, Resources.Load<AudioClip>("Sounds/sfx/get_gems"));
            getvaluesound.Add(VALUE_TYPE.XP, Resources.Load<AudioClip>("Sounds/sfx/get_xp"));
        }

        void playArenaSound(Entities.Arena.League arena)
        {
            // The enter sound comes from the league itself. A league without one plays nothing.
            if (arena.Entersound != null && pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(arena.Entersound);
            }
        }

        void playerLevelUp()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(levelup);
            }
        }

        void play_menuswipe()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(menuswipe);
            }
        }

        void play_buttonclick()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(buttonclick);
            }
        }

        void play_cardsound(Card card)
        {
            if (pservice.Player.SoundOn)
            {
                // Any card that is not a PlayCard is taken to be a RessourceCard and looked up by
                // its CardType. For example, a GOLD resource card plays getcards/gold.
                if (card is PlayCard)
                {
                    PlayCard cacrd = card as PlayCard;
                    // Stop ends everything on the shared source, including one-shots still
                    // playing, before the new card clip starts.
                    audio_sounds.Stop();
                    audio_sounds.PlayOneShot(getcardsounds[cacrd.Rarity]);
                } else
                {
                    RessourceCard rcard = card as RessourceCard;
                    audio_sounds.Stop();
                    audio_sounds.PlayOneShot(getressourcecardsounds[rcard.CardType]);
                }
            }
        }

        void play_countvalue(VALUE_TYPE type)
        {
            if (pservice.Player.SoundOn)
            {
                // The indexer throws for any type outside CARD, GOLD, GEMS and ENDCARD.
                audio_sounds.PlayOneShot(countvaluessound[type]);
            }
        }

        void play_openchestsound(CHEST_TYPE type)
        {
            if (pservice.Player.SoundOn)
            {
                // Throws KeyNotFoundException for a chest type that loadSounds did not map.
                audio_sounds.PlayOneShot(openchestssound[type]);
            }
        }

        void play_lighteningsound()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(lightening);
            }
        }

        void play_showattributeitemsound()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(showattributeitem);
            }
        }

        void play_upgradecard()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(upgradecard);
            }
        }

        void play_shopItemBuyed(SHOP_ITEM_TYPE type)
        {
            if (pservice.Player.SoundOn)
            {
                // Gold purchases, free or paid, play the get-gold clip via play_getValue, which
                // checks SoundOn again. The two boosters play startboost. Every other item type
                // plays nothing.
                if (type == SHOP_ITEM_TYPE.FREE_100_GOLD || type == SHOP_ITEM_TYPE.GOLD_1000 || type == SHOP_ITEM_TYPE.GOLD_10000 || type == SHOP_ITEM_TYPE.GOLD_100000)
                {
                    play_getValue(VALUE_TYPE.GOLD);
                } else if (type == SHOP_ITEM_TYPE.POKALBOOSTER || type == SHOP_ITEM_TYPE.POPUPADSBOOSTER)
                {
                    audio_sounds.PlayOneShot(startboost);
                }
            }
        }

        void play_getValue(VALUE_TYPE type)
        {
            if (pservice.Player.SoundOn)
            {
                // The indexer throws for types missing from getvaluesound, for example CARD.
                audio_sounds.PlayOneShot(getvaluesound[type]);
            }
        }

        void play_screenshot()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(screenshot);
            }
        }

        void play_spinnwheel()
        {
            if (pservice.Player.SoundOn)
            {
                audio_sounds.PlayOneShot(spinningwheel);
            }
        }
    }
}
