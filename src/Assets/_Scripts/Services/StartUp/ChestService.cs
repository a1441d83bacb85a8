using System;
using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.User;
using uFrame.IOC;
using uFrame.Kernel;

namespace Assets._Scripts.Services.StartUp
{
    public class ChestService : SystemService
    {
        [Inject]
        public PlayerService pservice;

        private Dictionary<CHEST_TYPE, ChestData> chests = new Dictionary<CHEST_TYPE, ChestData>();

        public override void Setup()
        {
            base.Setup();
            foreach (CHEST_TYPE type in Enum.GetValues(typeof(CHEST_TYPE)))
            {
                chests.Add(type, ChestData.load(type));
            }
        }

        public ChestData getChestData(CHEST_TYPE type)
        {
            return chests[type];
        }

        public bool ifChestAVailAbleOnMyTrophies(CHEST_TYPE type)
        {
            return pservice.Player.Pokal >= chests[type].trophies;
        }

        public List<ChestData> getAllChestAvailableOnMyTrophies(List<CHEST_TYPE> types)
        {
            return types.Where(ifChestAVailAbleOnMyTrophies).Select(getChestData).ToList();
        }
    }
}
