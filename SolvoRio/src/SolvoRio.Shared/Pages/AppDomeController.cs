/*
 * Drives the dome page. A load method fills DomeContent on a new thread, either from the fetcher's
 * cache or from a fetch. It then rebuilds the table model and hands it to the platform controller
 * through ContentUpdated. The model has one section: an optional text cell followed by one image
 * cell per gallery entry. If several loads are started, whichever thread assigns DomeContent last
 * decides what the next table model shows.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SolvoRio.Shared.Models;
using SolvoRio.Shared.Resources;
using SolvoRio.Shared.Theme.Fonts;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using PriveNo.Shared.Util;

namespace SolvoRio.Shared.Pages;

public class AppDomeController : BaseController<ITablePageTheme, IAppDomePlatformController>
{

    public override string PageId => "Dome";

    /// <summary>
    /// Starts as an empty AppDome so that GetTableModel has an object before any load finishes. The
    /// null check in GetTableModel covers a null result assigned by a load.
    /// </summary>
    private IAppDome DomeContent = new AppDome();
    
    public AppDomeController(IAppDomePlatformController platformController) : base(platformController)
    {
    }
    
    public override ITablePageTheme GetTheme()
    {
        return new AppDomePageTheme(PlatformController.NavigateBack);
    }

    public void LoadCachedContent()
    {
        // The cached read runs off the calling thread, so ContentUpdated is called from that
        // background thread and not from the caller's.
        new Thread(() =>
        {
            DomeContent = AppServiceFactory.Instance.DomeContentFetcher().FetchCachedSingleton();
            DispatchDomeUpdatedEvent();
        }).Start();
    }

    public void LoadContent()
    {
        LoadAndDispatchContent(false);
    }

    public void ForceLoadContent()
    {
        LoadAndDispatchContent(true);
    }

    /// <summary>
    /// force is passed straight to FetchSingleton: ForceLoadContent sets it to true and LoadContent
    /// sets it to false.
    /// </summary>
    private void LoadAndDispatchContent(bool force)
    {
        // The lambda is async, so the thread's start method returns at the first await, and the
        // dispatch runs wherever the awaited task continues.
        new Thread(async () =>
        {
            DomeContent = await AppServiceFactory.Instance.DomeContentFetcher().FetchSingleton(force);
            DispatchDomeUpdatedEvent();
        }).Start();
    }

    private void DispatchDomeUpdatedEvent()
    {
        PlatformController.ContentUpdated(GetTableModel());
    }
    
    /// <summary>
    /// Adds a text cell only when Text is non-empty, then turns each (Item1, Item2) pair of
    /// ImageGalleryPaths into a remote image cell with the page background colour. For example,
    /// text plus two paths gives three cells in one section. A null DomeContent gives an
    /// LFTableModel built with no arguments.
    /// </summary>
    private ILFTableModel GetTableModel()
    {
        if (DomeContent != null)
        {
            var cells = new List<CellModel>();
            if (!string.IsNullOrEmpty(DomeContent.Text))
            {
                var text = new LFLabelThemeBuilder()
                    .SetText(DomeContent.Text)
                    .SetTextColor(LFColor.White)
                    .SetFont(new RobotoCondensedRegular())
                    .Build();
                cells.Add(new TextCellModel(text));
            }

            if (DomeContent.ImageGalleryPaths != null)
            {
                foreach (var pair in DomeContent.ImageGalleryPaths)
                {
                    var imageCell = new ImageCellModel(new LFRemoteImageViewTheme(pair.Item1, pair.Item2));
                    imageCell.BackgroundColor = GetTheme().BackgroundColor;
                    cells.Add(imageCell);
                }
            }

            return new LFTableModel(new List<LFTableSectionModel>()
            {
                new(cells.ToArray())
            }.ToArray());
        }
        return new LFTableModel();
    }
}
