/*
 * Loads the news list, either from the cache on the calling thread or remotely on a background
 * task. It wraps the list in a NewsTableViewModel whose selection callback is NewsSelected, then
 * hands it to the platform through ModelUpdated. The virtual hooks let subclasses replace the data
 * source and the table model.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace PriveNo.Shared.Controllers
{
    public class NewsController : BaseController<ITablePageTheme, INewsPlatformController>
    {
        public override string PageId => "News";

        public NewsController(INewsPlatformController platformController) : base(platformController)
        {
        }

        public override ITablePageTheme GetTheme()
        {
            return new TablePageTheme(LFTheme.Instance.ColorPalette.MainBackgroundColor);
        }

        protected virtual List<INews> GetCachedNewsList()
        {
            return PriveNo.Instance.ServiceFactory.NewsFetcher().FetchCache();
        }

        public void LoadCachedNewsList()
        {
            List<INews> newsList = GetCachedNewsList();
            // The cached path is synchronous, so ModelUpdated is called on the caller's thread.
            DispatchNewsListUpdatedEvent(newsList);
        }

        public void LoadNewsList()
        {
            LoadAndDispatchNewsList(false);
        }

        public void ForceLoadNewsList()
        {
            LoadAndDispatchNewsList(true);
        }

        protected virtual Task<List<INews>> GetRemoteNewsList(bool force)
        {
            return PriveNo.Instance.ServiceFactory.NewsFetcher().Fetch(force);
        }

        private void LoadAndDispatchNewsList(bool force)
        {
            // The caller returns immediately; ModelUpdated runs on a thread-pool thread once the
            // fetch completes.
            Task.Run(async () => {
                List<INews> newsList = await GetRemoteNewsList(force);
                DispatchNewsListUpdatedEvent(newsList);
            });
        }

        protected virtual NewsTableViewModel GetTableViewModel(IEnumerable<INews> newsList, Action<INews> onNewsSelection)
        {
            return new NewsTableViewModel(newsList, onNewsSelection);
        }

        private void DispatchNewsListUpdatedEvent(IEnumerable<INews> newsList)
        {
            PlatformController.ModelUpdated(GetTableViewModel(newsList, NewsSelected));
        }

        public virtual void NewsSelected(INews news)
        {
            // News without a link is ignored. A fresh theme is built only to supply the top bar
            // theme for the opened URL.
            if (news.HasLink())
            {
                PlatformController.OpenUrl(news.Link, GetTheme().TopBarTheme, null);
            }
        }
    }
}
