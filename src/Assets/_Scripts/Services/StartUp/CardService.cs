using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Cards.Attributes;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.SellCardsOnMaxLevel;
using Assets._Scripts.Events.User;
using Assets._Scripts.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services.StartUp
{
    public class CardService : SystemService
    {
        public const int MINARENAFORLEGENDARY = 4;

        private static readonly Dictionary<CARD_RARITY, int> sellprice = new Dictionary<CARD_RARITY, int>
        {
            { CARD_RARITY.COMMON, 2 },
            { CARD_RARITY.RARE, 10 },
            { CARD_RARITY.EPIC, 100 },
            { CARD_RARITY.LEGENDARY, 2000 },
        };

        [Inject]
        public PlayerService pservice;

        private static readonly Dictionary<CARD_RARITY, Color> raritycolors = new Dictionary<CARD_RARITY, Color>
        {
            { CARD_RARITY.COMMON, new Color(0.75f, 0.85f, 0.95f) },
            { CARD_RARITY.RARE, new Color(1f, 0.6f, 0.2f) },
            { CARD_RARITY.EPIC, new Color(0.75f, 0.3f, 1f) },
            { CARD_RARITY.LEGENDARY, new Color(0.3f, 1f, 0.9f) },
        };

        private Dictionary<int, PlayCard> cards = new Dictionary<int, PlayCard>();
        private Dictionary<CARD_RARITY, CardStyleItem> styles = new Dictionary<CARD_RARITY, CardStyleItem>();
        private Dictionary<CARD_TYPE, RessourceCard> ressourcecards = new Dictionary<CARD_TYPE, RessourceCard>();

        public Dictionary<int, PlayCard> Cards { get => cards; }

        public override void Setup()
        {
            base.Setup();
            foreach (var rarity in raritycolors)
            {
                styles.Add(rarity.Key, new CardStyleItem
                {
                    Border = Resources.Load<Sprite>("Sprites/CardStyles/border_" + rarity.Key),
                    Textback = Resources.Load<Sprite>("Sprites/CardStyles/textback_" + rarity.Key),
                    Rarity = Resources.Load<Sprite>("Sprites/CardStyles/rarity_" + rarity.Key),
                    Raritycolor = rarity.Value,
                    Textback_raritycolor = rarity.Value,
                });
            }
            var data = JsonConvert.DeserializeObject<CardsData>(Resources.Load<TextAsset>("Cards").text);
            foreach (var r in data.ressourcecards)
            {
                var card = new RessourceCard { Stringkey = r.key, CardType = r.type, Value_type = r.value };
                setupCard(card, CARD_RARITY.COMMON);
                ressourcecards.Add(r.type, card);
            }
            foreach (var c in data.cards)
            {
                var card = new PlayCard { Id = c.id, Stringkey = c.key, CardType = c.type, Rarity = c.rarity, Arena = c.arena, Elixir = c.elixir };
                setupCard(card, card.Rarity);
                foreach (var a in c.attributes)
                {
                    card.Attributes.Add(createAttribute(card, a));
                }
                cards.Add(card.Id, card);
            }

            this.OnEvent<PlayerLoaded>().Subscribe(_ => { rematchCardsFomPlayer(); }).AddTo(Disposer);
        }

        private void setupCard(Card card, CARD_RARITY style)
        {
            card.Cservice = this;
            card.CardStyleItem = styles[style];
            card.Image = Resources.Load<Sprite>("Sprites/Cards/" + card.Stringkey);
        }

        // attribute rows: [type, values...]; the attribute kind follows from the type, a trailing card id makes it a spawn attribute
        private static ICardAttribute createAttribute(PlayCard card, JArray a)
        {
            var type = a[0].ToObject<CARD_ATTRIBUTE>();
            int v(int i) => a.Count > i ? (int)a[i] : 0;
            switch (type)
            {
                case CARD_ATTRIBUTE.HITPOINTS:
                case CARD_ATTRIBUTE.SHIELDHITPOINTS:
                    return new LevelAttribute(card, type, v(1));
                case CARD_ATTRIBUTE.DAMAGE:
                case CARD_ATTRIBUTE.DAMAGEPERSECONDS:
                case CARD_ATTRIBUTE.AREADAMAGE:
                case CARD_ATTRIBUTE.CROWNTOWERDAMAGE:
                case CARD_ATTRIBUTE.CROWNTOWERDAMAGEPERSECONDS:
                case CARD_ATTRIBUTE.CHARGEDAMAGE:
                case CARD_ATTRIBUTE.DASHDAMAGE:
                case CARD_ATTRIBUTE.DEATHDAMAGE:
                case CARD_ATTRIBUTE.JUMPDAMAGE:
                case CARD_ATTRIBUTE.SPAWNDAMAGE:
                    return new DamageAttribute(card, type, v(1), v(2), v(3), v(4), a.Count > 5 ? v(5) / 1000f : 1.0f);
                case CARD_ATTRIBUTE.RANGE:
                case CARD_ATTRIBUTE.DASHRANGE:
                case CARD_ATTRIBUTE.JUMPRANGE:
                case CARD_ATTRIBUTE.PROJECTILERANGE:
                case CARD_ATTRIBUTE.RADIUS:
                case CARD_ATTRIBUTE.WIDTH:
                    return new MinMaxAttribute(card, type, v(1), v(2));
                case CARD_ATTRIBUTE.FREEZEDURATIONINDEX:
                case CARD_ATTRIBUTE.DURATIONINDEX:
                case CARD_ATTRIBUTE.HEALINGAMOUNTINDEX:
                case CARD_ATTRIBUTE.SPAWNLEVELINDEX:
                case CARD_ATTRIBUTE.FIRSTSPAWNLEVELINDEX:
                case CARD_ATTRIBUTE.SECONDSPAWNLEVELINDEX:
                case CARD_ATTRIBUTE.MIRRORCOMMONLEVELINDEX:
                case CARD_ATTRIBUTE.MIRRORRARELEVELINDEX:
                case CARD_ATTRIBUTE.MIRROREPICLEVELINDEX:
                case CARD_ATTRIBUTE.MIRRORLEGENDARYLEVELINDEX:
                case CARD_ATTRIBUTE.CLONECOMMONLEVELINDEX:
                case CARD_ATTRIBUTE.CLONERARELEVELINDEX:
                case CARD_ATTRIBUTE.CLONEEPPICLEVELINDEX:
                case CARD_ATTRIBUTE.CLONELEGENDARYLEVELINDEX:
                    if (a.Count > 2)
                    {
                        return new SpawnIndexAttribute(card, type, v(1), v(2));
                    }
                    return new IndexAttribute(card, type, v(1));
                default:
                    if (a.Count > 2)
                    {
                        return new SpawnStaticAttribute(card, type, v(1), v(2));
                    }
                    return new StaticAttribute(card, type, v(1));
            }
        }

        public void rematchCardsFomPlayer()
        {
            foreach (var card in cards.Values)
            {
                PlayerCard pcard;
                pservice.Player.Cards.TryGetValue(card.Id, out pcard);
                card.Pcard = pcard;
            }
        }

        public PlayCard getCardByID(int id)
        {
            return cards[id];
        }

        public RessourceCard getResscourceCardByType(CARD_TYPE type)
        {
            return ressourcecards[type];
        }

        public List<PlayCard> getCardsInArena(int arena)
        {
            return cards.Values.Where(x => x.Arena == arena).OrderBy(x => x.Rarity).ToList();
        }

        private List<PlayCard> getAllAvailableCardsForArena()
        {
            int arena = pservice.getPlayerArena().getArenaId();
            return cards.Values.Where(x => x.Arena <= arena).ToList();
        }

        public List<PlayCard> getAllAvailableCardsForArenaByRarity(CARD_RARITY rarity)
        {
            return getAllAvailableCardsForArena().Where(x => x.Rarity == rarity).ToList();
        }

        public PlayCard getRandomCard()
        {
            return GetRandomListValue.GetRandomValue(getAllAvailableCardsForArena());
        }

        public PlayCard changeFortuneCard(PlayCard card, List<PlayCard> notuse)
        {
            var others = getAllAvailableCardsForArenaByRarity(card.Rarity).Where(x => x != card && !notuse.Contains(x)).ToList();
            if (others.Count == 0)
            {
                return card;
            }
            return GetRandomListValue.GetRandomValue(others);
        }

        public int getCardCountMaxLevel()
        {
            return cards.Values.Count(x => x.isMaxLevel());
        }

        public SellCardsData getAllCardsForSell(bool withsell)
        {
            var data = new SellCardsData(0, 0);
            foreach (var card in cards.Values)
            {
                var single = getSingleCardForSell(card, withsell);
                data.Sellamount += single.Sellamount;
                data.Cardcount += single.Cardcount;
            }
            return data;
        }

        public SellCardsData getSingleCardForSell(PlayCard card, bool withsell)
        {
            if (!card.isMaxLevel() || card.Pcard.Amount <= card.MaxCardToHoldOnMax)
            {
                return new SellCardsData(0, 0);
            }
            int count = card.Pcard.Amount - card.MaxCardToHoldOnMax;
            if (withsell)
            {
                card.Pcard.Amount = card.MaxCardToHoldOnMax;
            }
            return new SellCardsData((long)count * sellprice[card.Rarity], count);
        }

        private class CardsData
        {
            public List<RessourceCardItem> ressourcecards;
            public List<CardItem> cards;
        }

        private class RessourceCardItem
        {
            public string key;
            public CARD_TYPE type;
            public VALUE_TYPE value;
        }

        private class CardItem
        {
            public int id;
            public string key;
            public CARD_RARITY rarity;
            public CARD_TYPE type;
            public int arena;
            public int elixir;
            public List<JArray> attributes;
        }
    }
}
