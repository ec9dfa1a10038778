/*
 * Stores the static quest descriptions and the paid quest price stages, which are filled through
 * the Add methods and read by Quests. Lookup by id is a linear search, and the number of paid
 * stages doubles as the maximum number of paid quests.
 */
using System.Collections.Generic;

namespace Mobile11x11
{
    /// <summary>
    /// Содержит описание всех используемых в игре квестов.
    /// </summary>
    public class QuestsParms
    {
        private List<QuestInfo> _questInfos;
        private List<PaidQuestStage> _paidQuestStages;
        /// <summary>
        /// Conditions that Globals.GetFirstProblemDependency checks before paid quests are offered
        /// at all.
        /// </summary>
        private List<Dependency> _paidQuestDependencies;

        public QuestsParms()
        {
            _questInfos = new List<QuestInfo>();
            _paidQuestStages = new List<PaidQuestStage>();
            _paidQuestDependencies = new List<Dependency>();
        }

        public int PaidQuestsCount
        {
            get { return _paidQuestStages.Count; }
        }

        public List<Dependency> PaidQuestDependencies
        {
            get { return _paidQuestDependencies; }
        }

        /// <summary>
        /// Returns null when no description has the id; with duplicate ids the first one added
        /// wins.
        /// </summary>
        public QuestInfo GetInfoById(int id)
        {
            return _questInfos.Find((q) => { return q.Id == id; });
        }

        public void AddQuestInfo(int id, string name, string target, string icon, bool hasCounter, bool isPaid, int priority, bool hasTimer, string googleId,int progressToShow)
        {
            QuestInfo info = new QuestInfo(id, name, target, icon, hasCounter, isPaid, priority, hasTimer,googleId, progressToShow);
            _questInfos.Add(info);
        }

        public void AddPaidQuestStage(PaidQuestStage pqs)
        {
            _paidQuestStages.Add(pqs);
        }

        /// <summary>
        /// Tries an exact Count match first, then the first stage in list order with a larger
        /// Count, then the last stage. With counts 1, 3, 5: count 2 gives 3, and count 7 gives 5.
        /// An empty list throws.
        /// </summary>
        public PaidQuestStage GetPaidQuestStage(int count)
        {
            PaidQuestStage stage = _paidQuestStages.Find((s) => { return s.Count == count; });
            if (stage == null)
            {
                stage = _paidQuestStages.Find((s) => { return s.Count > count; });
                if (stage == null)
                {
                    stage = _paidQuestStages[_paidQuestStages.Count - 1];
                }
            }
            return stage;
        }
    }

    /// <summary>
    /// Описывает стадии выполнения платных квестов (после определённого количества выполнения задач, меняется стоимость)
    /// </summary>
    public class PaidQuestStage
    {
        /// <summary>
        /// Count is the purchase number from which Price applies.
        /// </summary>
        public PaidQuestStage(int count, int price)
        {
            Count = count;
            Price = price;
        }

        public int Count { get; set; }

        public int Price { get; set; }
    }
}
