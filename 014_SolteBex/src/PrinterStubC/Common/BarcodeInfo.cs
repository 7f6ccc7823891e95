/*
 * Loads barcode print settings from an XML file into a tree: a BarcodeInfo holds a list of
 * BlockInfo groups, and each group holds Block entries with number, type, print count and content.
 * GetBarcodeInfo is the single loader. It returns null when the file is absent or has no root
 * element. Any parse failure is written to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace PrinterStubC.Common
{
    public class BarcodeInfo
    {
        #region public

        //构造函数给变量赋值 

        public BarcodeInfo()
        {
            // A new instance starts with an empty list, but GetBarcodeInfo replaces it with the
            // list it builds.
            BlockInfos = new List<BlockInfo>();
        }

        /// <summary>
        ///     获取原来XML数据并赋值
        /// </summary>
        public List<BlockInfo> BlockInfos { get; set; }

        /// <summary>
        ///     打印条码
        /// </summary>
        public string HaveBarcode { get; set; }

        /// <summary>
        ///     产品编号(需人为修改为对应打印头类型才行),
        ///     当值为 0 时(默认值), 代表 TH1024S-PL,
        ///     当值为 1 时, 代表 TH1024S-CU
        /// </summary>
        public string ProductID { get; set; }

        /// <summary>
        /// Example: a root holding BlockInfo containing an element with NO="1" BarcodeType="2"
        /// PrintNo="3" and text ABC, plus HaveBarcode with text 1, yields one group with one Block
        /// {1, 2, 3, "ABC"}, HaveBarcode "1" and ProductID null.
        /// </summary>
        public static BarcodeInfo GetBarcodeInfo(string filename)
        {
            try
            {
                if (!System.IO.File.Exists(filename))
                    return null;

                var xmlDoc = new XmlDocument();
                // With no resolver, external resources referenced by the document are not fetched
                // during Load.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filename);
                if (xmlDoc.DocumentElement == null)
                {
                    return null;
                }

                var Barcode = new BarcodeInfo();
                var Blockinfos = new List<BlockInfo>();
                // Only direct children of the root are examined and unrecognized names are
                // skipped; groups keep document order, and a repeated HaveBarcode or ProductID
                // keeps the last value.
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name == "BlockInfo")
                    {
                        var blkinfo = new BlockInfo();
                        // Child element names are not checked, so every child is read as a Block;
                        // a non-element child such as text or a comment fails the cast and throws.
                        foreach (XmlElement item in node.ChildNodes)
                        {
                            // A missing attribute yields an empty string, which int.Parse rejects
                            // with a FormatException that reaches the catch below.
                            var bk = new Block
                            {
                                NO = int.Parse(item.GetAttribute("NO")),
                                BarcodeType = int.Parse(item.GetAttribute("BarcodeType")),
                                PrintNo = int.Parse(item.GetAttribute("PrintNo")),
                                Content = item.InnerText
                            };
                            blkinfo.Blocks.Add(bk);
                        }
                        Blockinfos.Add(blkinfo);
                    }

                    if (node.Name == "HaveBarcode")
                        Barcode.HaveBarcode = node.InnerText;
                    if (node.Name == "ProductID")
                        Barcode.ProductID = node.InnerText;
                }
                Barcode.BlockInfos = Blockinfos;

                return Barcode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // The bare throw rethrows the original exception with its stack trace, so callers
                // still see the failure.
                throw;
            }
        }

        #endregion public
    }

    public class BlockInfo
    {
        #region public

        //每一组Block数据是一个List集合  
        public BlockInfo()
        {
            Blocks = new List<Block>();
        }

        //AllBlocks中的BlockInfo代表一组List Block, AllBlocks则代表很多组的条码设置  
        public List<Block> Blocks { get; set; }

        #endregion public
    }

    /// <summary>
    ///     条码设置对象定义
    /// </summary>
    public class Block
    {
        #region public

        /// <summary>
        /// Content starts as an empty string rather than null.
        /// </summary>
        public Block()
        {
            NO = 0;
            BarcodeType = 0;
            PrintNo = 0;
            Content = "";
        }

        /// <summary>
        ///     条码组编号
        /// </summary>
        public int NO { get; set; }

        /// <summary>
        ///     条码类型
        /// </summary>
        public int BarcodeType { get; set; }

        /// <summary>
        ///     条码打印份数
        /// </summary>
        public int PrintNo { get; set; }

        /// <summary>
        ///     条码要打印的内容
        /// </summary>
        public string Content { get; set; }

        #endregion public
    }
}
