/*
 * Declares four read-only interfaces, each pairing one specific table accessor with a DbSetDBTable
 * accessor. An implementer exposes its own table alongside that common table.
 */
using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    public interface INameCardsDB2
    {
        Thumb1DBTable Thumb1DBTable
        {
            get;
        }

        /// <summary>
        /// The same DbSetDBTable property name and type appear in all four interfaces. A class
        /// implementing several of them can therefore satisfy each one with a single public
        /// property.
        /// </summary>
        DBSetDBTable DbSetDBTable
        {
            get;
        }
    }

    public interface INameCardsDB3
    {
        Thumb6DBTable Thumb6DBTable
        {
            get;
        }

        DBSetDBTable DbSetDBTable
        {
            get;
        }
    }

    public interface INameCardsDB4
    {
        ImageDBTable ImageDBTable
        {
            get;
        }

        DBSetDBTable DbSetDBTable
        {
            get;
        }
    }

    public interface INameCardsDB5
    {
        BkImageDBTable BkImageDBTable
        {
            get;
        }

        DBSetDBTable DbSetDBTable
        {
            get;
        }
    }
}
