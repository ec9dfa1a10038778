using System;
using System.Collections.Generic;
using UnityEngine;
using Selravex.Yaml;

public class NewsMgr
{
    public bool Inited { get; private set; }
    public Queue<NewsItem> Items { get; private set; }

    public NewsMgr()
    {
        Inited = false;
        Items = new Queue<NewsItem>();
    }

    /// <summary>
    /// Inited becomes true at once only when no url is given; otherwise it stays false until the
    /// download callback finishes, so callers can poll it.
    /// </summary>
    public void Init(Scalar url)
    {
        if (url == null)
        {
            Debug.LogWarning("News url not set");
            Inited = true;
        }
        else
        {
            // A timestamp is appended as a query string, and NewsDownloaded receives the result.
            SelravexHelperWWW.Instance.ExecWWW(url.text + "?" + CDNAccess.TimeStamp(), NewsDownloaded, false);
        }
    }

    void NewsDownloaded(object url, WWW www)
    {
        // A null response is treated as a missing url; it is logged and ends initialisation with
        // an empty queue.
        if (www != null)
        {
            ParseNews(www.text);
        }
        else
        {
            Debug.LogWarning("News url not found, url = " + url.ToString());
            Inited = true;
        }
    }

    /// <summary>
    /// Inited is set true even when parsing throws, and items enqueued before the exception remain
    /// queued.
    /// </summary>
    void ParseNews(string yaml)
    {
        try
        {
            YamlDocumentSelravex document = YamlDocumentSelravex.FromYamlContent(yaml);
            Sequence news = document.GetRoot(0).GetSequence("News");

            foreach (Mapping node in news)
            {
                NewsItem newsItem = new NewsItem();
                // Nodes whose Init returns false are dropped.
                if (newsItem.Init(node))
                {
                    Items.Enqueue(newsItem);
                }
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogWarning("Parse news failed " + ex.Message + " " + ex.StackTrace);
        }

        Inited = true;
    }

    /// <summary>
    /// Each call removes items from the queue, so discarded and returned items are gone for good;
    /// it returns null once the queue is empty.
    /// </summary>
    public NewsItem GetNextNews()
    {
        if (Items.Count == 0)
        {
            return null;
        }

        NewsItem result = Items.Dequeue();

        // Image items that are ready but have no texture are skipped.
        if (result.Type == NewsType.Image && result.Ready && result.Texture == null)
        {
            return GetNextNews();
        }

        long time = Singleton<Mobile11x11.Globals>.Instance.GetSelravexTime();
        // Both bounds are exclusive: with time 100 and StartDate 100, the item is discarded.
        if (time > result.StartDate && time < result.EndDate)
        {
            return result;
        }
        else
        {
            return GetNextNews();
        }
    }
}
