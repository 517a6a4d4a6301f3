using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Function;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// ボックスの一覧を表示し、ボックスの作成・名前変更・削除と名刺データの移動・コピーを行うコントロールです。
    /// </summary>
    public class BoxControl : UserControl
    {
        #region フィールド
        /// <summary>
        /// 表示するボックスのリスト
        /// </summary>
        private List<BoxData> dataSource;
        #endregion

        #region イベント
        /// <summary>
        /// 選択されているボックスが変更されたときに発生します。
        /// </summary>
        public event BoxSelectionChangedEventHandler SelectionChanged;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// <see cref="BoxControl"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BoxControl()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 表示するボックスのリストを取得、設定します。
        /// </summary>
        public List<BoxData> DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                this.dataSource = value;
            }
        }

        /// <summary>
        /// 選択されているボックスを取得します。
        /// </summary>
        public BoxData Current
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 選択されているボックスを削除できるかどうかを取得します。
        /// </summary>
        public bool DeleteEnabled
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ボックス名の編集中かどうかを取得します。
        /// </summary>
        public bool IsInEditMode
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// データの変更に合わせてボックスの一覧表示を更新します。
        /// </summary>
        public void UpdateDataSource()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// ボックスを新規作成し、選択します。
        /// </summary>
        public void CreateBox()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 選択されているボックスの名前の編集を開始します。
        /// </summary>
        public void EditBoxName()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 選択されているボックスを削除します。
        /// </summary>
        public void DeleteBox()
        {
            new FN33_BoxFunction().DeleteBox(this.FindForm(), new List<BoxData> { this.Current });
        }

        /// <summary>
        /// 名刺データを選択されているボックスから指定のボックスへ移動します。
        /// </summary>
        /// <param name="toBoxData">移動先のボックス</param>
        /// <param name="targetList">移動する名刺データ</param>
        public void MoveNameCardData(BoxData toBoxData, List<NameCardData> targetList)
        {
            new FN33_BoxFunction().MoveNameCardData(this.FindForm(), this.Current, toBoxData, targetList);
        }

        /// <summary>
        /// 名刺データを選択されているボックスから指定のボックスへコピーします。
        /// </summary>
        /// <param name="toBoxData">コピー先のボックス</param>
        /// <param name="targetList">コピーする名刺データ</param>
        public void CopyNameCardData(BoxData toBoxData, List<NameCardData> targetList)
        {
            new FN33_BoxFunction().CopyNameCardData(this.FindForm(), this.Current, toBoxData, targetList);
        }
        #endregion
    }
}
