// Stand-in for the game's news file: the items the client's NewsMgr reads, dated around now.
using System;

namespace Server
{
    public static class News
    {
        /// <summary>The picture of an image item: a blank placeholder.</summary>
        public static readonly byte[] Image = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

        /// <summary>
        /// A centred text, an image, a left-aligned text whose button goes to the shop, one item
        /// for Russian players only and one that has ended.
        /// </summary>
        public static string Yaml(int httpPort)
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            long from = now - 3600, to = now + 7 * 24 * 3600;
            return string.Join("\n",
                "News:",
                Item(1, "all", "TextCenter", from, to, "Text: news_1_text", "SubTitle: news_1_subtitle", "Close", "DialogGreen", "close", ""),
                Item(2, "all", "Image", from, to, "Image: \"http://127.0.0.1:" + httpPort + "/news_image_{0}.png\"", "", "Close", "DialogGreen", "close", ""),
                Item(3, "all", "TextLeft", from, to, "Text: news_3_text", "SubTitle: news_3_subtitle", "In_game", "DialogOrange", "news_to_shop", "PAYMENTS"),
                Item(4, "ru", "TextCenter", from, to, "Text: news_4_text", "SubTitle: news_4_subtitle", "Close", "DialogGreen", "close", ""),
                Item(5, "all", "TextCenter", from - 7 * 24 * 3600, from, "Text: news_5_text", "SubTitle: news_5_subtitle", "Close", "DialogGreen", "close", ""),
                Item(6, "all", "TextCenter", from, to, "Text: news_6_text", "SubTitle: news_6_subtitle", "In_game", "DialogOrange", "news_to_tournaments", "PVP_TOURNAMENT"));
        }

        private static string Item(int id, string locale, string type, long start, long end, string field1, string field2, string button, string color, string alias, string path)
        {
            return string.Format(
                "  - ID: {0}\n    Locale: [{1}]\n    Title: news_{0}_title\n    Type: {2}\n    {3}\n    {4}\n    StartDate: {5}\n    EndDate: {6}\n    Buttons:\n      - {{Type: {7}, Color: {8}, Alias: {9}, Path: \"{10}\"}}",
                id, locale, type, field1, field2, start, end, button, color, alias, path);
        }
    }
}
