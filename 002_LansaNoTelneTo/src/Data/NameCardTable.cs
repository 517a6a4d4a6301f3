/*
 * Holds name card records on top of EditTableBase and adds card-specific behaviour. UsingList is
 * sorted by the cards' default ordering before it is returned, and UpdateNumber re-sorts it and
 * numbers the cards within each box. Contains turns away records whose four name fields are all
 * empty. Add gets an internal ID from DataManager before storing the card and raising the change
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Data.Comparer;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 名刺データテーブル
    /// </summary>
    public class NameCardTable : EditTableBase<NameCardData>
    {
        /// <summary>
        /// 使用中リスト
        /// </summary>
        public override List<NameCardData> UsingList
        {
            get
            {
                // The list from the base class is sorted with NameCardData's own ordering before
                // it is returned.
                List<NameCardData> list = base.UsingList;
                list.Sort();
                return list;
            }
        }

        /// <summary>
        /// №を更新する
        /// 行ヘッダと№列の両方が連動することを仕様とする。En08716
        /// </summary>
        /// <param name="columnName">ソートを行う列名（Noの場合は重複でソート）</param>
        /// <param name="sortOrder">ソート順</param>
        public void UpdateNumber(String columnName, SortOrder sortOrder)
        {
            List<NameCardData> list = UsingList;
            // A null column name means sorting by the duplicate-check comparer built from the
            // current duplicate settings.
            if (columnName == null) list.Sort(new DuplicateNameCardDataComparer(DataManager.Instance.DuplicateSettingsData));
            else list.Sort(new NameCardDataComparer(columnName, sortOrder));

            //更新を行う
            Dictionary<BoxData, Int32[]> dictNumber = new Dictionary<BoxData, Int32[]>();
            // Numbers start at 1 in each box and go up in sort order. For example, the cards mine,
            // other, mine in one box get 1, 1 and 2.
            for (Int32 i = 0; i < list.Count; i++)
            {
                // Counter pair for each box: [0] for my cards and [1] for all other cards.
                if (!dictNumber.ContainsKey(list[i].BoxData))
                    dictNumber.Add(list[i].BoxData, new Int32[] { 1, 1 });

                // Only MyCardMark 1 counts as a my card; any other value uses the second counter.
                if (list[i].MyCardMark == 1)
                    list[i].Number = dictNumber[list[i].BoxData][0]++;
                else
                    list[i].Number = dictNumber[list[i].BoxData][1]++;
            }
        }

        /// <summary>
        /// キャッシュの更新
        /// </summary>
        public void UpdateCache()
        {
            List<NameCardData> list = null;
            list = UsingList;
            for (Int32 i = 0; i < list.Count; i++)
            {
                // Only cards in UsingList have their bookmark and my-list caches reset.
                list[i].BookmarkStringCache = String.Empty;
                list[i].MyListStringCache = String.Empty;
            }
        }

        /// <summary>
        /// データが入っているかを確認
        /// </summary>
        /// <param name="data">追加するデータ</param>
        /// <returns>true：成功。false：失敗</returns>
        public override bool Contains(NameCardData data)
        {
            // A card with company name, company reading, name and name reading all empty is
            // reported as not contained, without asking the base class.
            if (String.IsNullOrEmpty(data.CompanyName)
                && String.IsNullOrEmpty(data.CompanyNameKana)
                && String.IsNullOrEmpty(data.Name)
                && String.IsNullOrEmpty(data.NameKana))
            {
                return false;
            }

            return base.Contains(data);
        }

        /// <summary>
        /// データの追加
        /// </summary>
        /// <param name="data">追加するデータ</param>
        public override void Add(NameCardData data)
        {
            //内部IDを割り当てる
            DataManager.Instance.AssignInternalId(data);

            //追加
            list.Add(data);

            // Listeners are notified after the card is in the list.
            OnDataChanged();
        }

        /// <summary>
        /// マイ名刺取得
        /// </summary>
        /// <param name="boxData">ボックスデータ</param>
        /// <returns>マイ名刺のリスト</returns>
        public List<NameCardData> GetMyCardList(BoxData boxData)
        {
            //マイ名刺抽出
            List<NameCardData> list = new List<NameCardData>();
            // Skips deleted cards and cards in other boxes; boxes are compared with ==.
            foreach (NameCardData data in this.list)
                if ((!data.IsDeleted) && (data.BoxData == boxData))
                    if (data.MyCardMark == 1)
                        list.Add(data);
            list.Sort();

            return list;
        }

        /// <summary>
        /// 連続読み込みデータの取得
        /// </summary>
        /// <returns>連続読み込みデータのリスト</returns>
        public List<ContinueImageData> GetProcessedContinueImageDataList()
        {
            List<ContinueImageData> list = new List<ContinueImageData>();
            // Deleted cards are not filtered out here, unlike in GetMyCardList.
            foreach (NameCardData data in this.list)
            {
                if (data.ContinueImageData != null)
                {
                    list.Add(data.ContinueImageData);
                }
            }
            return list;
        }
    }
}
