/*
 * Renders a chart's visible area as a grid of 512-pixel square tiles at power-of-two zoom levels,
 * and reuses tile content through a size-limited least-recently-used cache. Viewer events drive
 * the flow. A grid-area change recomputes the square tile viewport and discards all tiles. Each
 * window change, while started, runs DetermineVisibleTiles, ReadyVisibleTiles and
 * DisplayVisibleTiles in that order. These steps share the current window, the skew-corrected
 * viewport and the lists of visible, current, persistent and new tiles. Very wide or tall windows
 * stretch the viewport by a power of three so tiles stay closer to square, and tile positions are
 * divided by that stretch afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Subscribes to the viewer in its constructor and stays subscribed; Start and End only toggle
	/// whether window changes produce tiles.
	/// </summary>
	internal class TileZoomManager
	{
        /// <summary>
        /// Side length in pixels of every tile, and also the content size requested from the view
        /// when a tile is acquired.
        /// </summary>
        public const double TileSize = 512;
        /// <summary>
        /// When the window's width-to-height ratio, in either direction, exceeds this value,
        /// corrective skew is applied.
        /// </summary>
        private const double MaxAllowedSkew = 3;
        /// <summary>
        /// Counter that gives each created tile a distinct ID; it is never reset, so IDs keep
        /// rising across cache clears.
        /// </summary>
        private int tileID;
        /// <summary>
        /// Set on window changes and on tile creation; ClearTileCache does nothing while this is
        /// false.
        /// </summary>
        private bool _hasContent;

        protected SeriesViewer Viewer { get; set; }
        protected Rect Viewport { get; set; }
        public Rect Window { get; private set; }
        public Rect TileViewport { get; private set; }
        protected bool Running { get; set; }
        protected double MinZoomLevel { get; set; }
        /// <summary>
        /// During ReadyVisibleTiles, holds the tiles shown in the previous pass, each key mapping
        /// to itself; whatever remains after the pass is deactivated.
        /// </summary>
        protected Dictionary<TileZoomTile, ITileZoomTile> ExistingTiles { get; set; }
        /// <summary>
        /// Tiles that were shown before and are still visible; DisplayVisibleTiles rekeys them by
        /// their content.
        /// </summary>
        protected Dictionary<TileZoomTile, ITileZoomTile> PersistentTiles { get; set; }
        /// <summary>
        /// Tiles that became visible in the latest pass and were not shown in the pass before.
        /// </summary>
        protected List<ITileZoomTile> NewTiles { get; set; }

        private double _lastDimension = -1;

        /// <summary>
        /// Multipliers that ApplySkew applies to the viewport's width and height; each is 1 or a
        /// power of three chosen by UpdateCorrectiveSkew.
        /// </summary>
        private double _horizontalCorrectiveSkew = 1.0;
        private double _verticalCorrectiveSkew = 1.0;

        
        /// <summary>
        /// The cache size bounds how many tiles keep content before the least recently used one is
        /// destroyed. roundDown selects floor or ceiling when the window scale is turned into a
        /// zoom level. The final call reads the viewer's viewport rect right away.
        /// </summary>
        public TileZoomManager(SeriesViewer viewer, bool roundDown, int cacheSize)
        {
            this.Viewer = viewer;
            this.Viewer.ActualWindowRectChanged += new RectChangedEventHandler(Viewer_ActualWindowRectChanged);
            this.Viewer.GridAreaRectChanged += new ScreenRectChangedEventHandler(Viewer_GridAreaRectChanged);
            this.TileCache = new TileZoomTileCache(cacheSize, this);
            this.VisibleTiles = new List<TileZoomTileInfo>();
            this.CurrentTiles = new List<TileZoomTile>();
            this.ExistingTiles = new Dictionary<TileZoomTile, ITileZoomTile>();
            this.PersistentTiles = new Dictionary<TileZoomTile, ITileZoomTile>();
            this.NewTiles = new List<ITileZoomTile>();
            this.RoundDown = roundDown;
            this.OnViewportChanged();
        }


        /// <summary>
        /// Rebuilds the tile geometry for the current viewport: the skewed viewport, the square
        /// tile viewport sized to a multiple of TileSize, and the minimum zoom level. Cached tiles
        /// are discarded because every tile window is derived from this geometry.
        /// </summary>
        void OnViewportChanged()
        {
            this.Viewport = this.Viewer.ViewportRect;
            // ApplySkew must run before GetDimension, which reads ActualViewport.
            this.ActualViewport = this.ApplySkew(this.Viewport);

            double currentDimension = this.GetDimension(); 
            // Emptying CurrentTiles means the next ReadyVisibleTiles finds no existing tiles and
            // treats every visible tile as new.
            this.ClearVisible(); // throw old references out
            this.ClearTileCache();
                      
            this._lastDimension = currentDimension;
            // Example: a 1200 by 800 skewed viewport gives a dimension of 1536 (three tiles) and a
            // minimum zoom level of log2(3), about 1.585.
            this.MinZoomLevel = this.GetMinZoomLevel(currentDimension);
            this.TileViewport = new Rect(0, 0, currentDimension, currentDimension);
        }

        protected Rect ActualViewport { get; set; }
        /// <summary>
        /// Only the size is stretched; left and top are unchanged.
        /// </summary>
        private Rect ApplySkew(Rect viewport)
        {
            return new Rect(viewport.Left, viewport.Top, viewport.Width * this._horizontalCorrectiveSkew, viewport.Height * this._verticalCorrectiveSkew);
        }

        private double GetMinZoomLevel(double dimension)
        {
            // Number of doublings from one tile up to the tile viewport: zero when the dimension
            // is 512, and fractional when the tile count across is not a power of two.
            return Math.Log(dimension / TileSize, 2);
        }

        /// <summary>
        /// Returns the smallest multiple of TileSize that covers the larger side of the skewed
        /// viewport, and never less than one tile; a 1000-pixel side gives 1024 and a 1025-pixel
        /// side gives 1536.
        /// </summary>
        private double GetDimension()
        {
            double maxDimension = Math.Max(this.ActualViewport.Width, this.ActualViewport.Height);
            int numTilesAcross = 1;
            double dimension = TileSize;
            while (dimension < maxDimension)
            {
                numTilesAcross++;
                dimension = TileSize * numTilesAcross;
            }

            return dimension;
        }

        /// <summary>
        /// The viewport must be rebuilt before tiles are recomputed for the window.
        /// </summary>
        void Viewer_GridAreaRectChanged(object sender, ScreenRectChangedEventArgs e)
        {
            this.OnViewportChanged();
            this.OnWindowChanged();
        }

        void Viewer_ActualWindowRectChanged(object sender, RectChangedEventArgs e)
        {
            this.OnWindowChanged();
        }

        /// <summary>
        /// While stopped, only the window and the content flag are recorded; nothing is drawn until
        /// a window change arrives after Start.
        /// </summary>
        void OnWindowChanged()
        {
            this._hasContent = true;
            this.Window = this.Viewer.ActualWindowRect;

            if (this.Running)
            {
                // A change of skew alters the viewport geometry, so the geometry is rebuilt and
                // all cached tiles are dropped before the visible set is worked out.
                if (this.UpdateCorrectiveSkew(this.Window))
                {
                    this.OnViewportChanged();
                }

                this.DetermineVisibleTiles();
                this.ReadyVisibleTiles();
                this.DisplayVisibleTiles();
            }
        }

        /// <summary>
        /// When the window is more than three times as wide as it is tall, or the reverse, picks a
        /// stretch for the shorter axis: the largest power of three strictly below the aspect
        /// ratio. Example: a ratio of 10 tries 3, 9 and 27, stops at 27 and keeps 9, so the
        /// viewport height is multiplied by 9. Returns whether either factor changed, then stores
        /// the new factors.
        /// </summary>
        private bool UpdateCorrectiveSkew(Rect window)
        {
            double horizontalCorrectiveSkew = 1.0;
            double verticalCorrectiveSkew = 1.0;

            if (this.IsTooSkewed(window))
            {
                if (window.Width > window.Height)
                {
                    double ratio = 1;
                    
                    // A zero height makes the window count as too skewed, but the ratio stays 1,
                    // so the loop never runs and exponent stays 0. Three to the power -1 then
                    // truncates to 0, and the check below resets the skew to 1.
                    if (window.Height != 0)
                    {
                        ratio = window.Width / window.Height;
                    }
                    
                    int exponent = 0;
                    int val = 1;
                    while (val < ratio)
                    {
                        exponent++;
                        val = (int)Math.Pow(3, exponent);
                    }
                    val = (int)Math.Pow(3, exponent - 1);
                    verticalCorrectiveSkew = val;

                    if (verticalCorrectiveSkew == 0.0 || double.IsInfinity(verticalCorrectiveSkew) || double.IsNaN(verticalCorrectiveSkew))
                    {
                        verticalCorrectiveSkew = 1.0;
                    }
                }
                else
                {
                    double ratio = 1;

                    if (window.Width != 0)
                    {
                        ratio = window.Height / window.Width;
                    }

                    int exponent = 0;
                    int val = 1;
                    while (val < ratio)
                    {
                        exponent++;
                        val = (int)Math.Pow(3, exponent);
                    }
                    val = (int)Math.Pow(3, exponent - 1);
                    horizontalCorrectiveSkew = val;

                    if (horizontalCorrectiveSkew == 0.0 || double.IsInfinity(horizontalCorrectiveSkew) || double.IsNaN(horizontalCorrectiveSkew))
                    {
                        horizontalCorrectiveSkew = 1.0;
                    }
                }
            }
            else
            {
                horizontalCorrectiveSkew = 1.0;
                verticalCorrectiveSkew = 1.0;
            } 
            
            bool changed = verticalCorrectiveSkew != this._verticalCorrectiveSkew || horizontalCorrectiveSkew != _horizontalCorrectiveSkew;
            _horizontalCorrectiveSkew = horizontalCorrectiveSkew;
            _verticalCorrectiveSkew = verticalCorrectiveSkew;
            return changed;
        }

        /// <summary>
        /// A zero width or height gives an infinite ratio and counts as too skewed; when both are
        /// zero the ratios are NaN, every comparison is false, and the window is not skewed.
        /// </summary>
        private bool IsTooSkewed(Rect window)
        {
            return window.Width / window.Height > MaxAllowedSkew || window.Height / window.Width > MaxAllowedSkew;
        }
        /// <summary>
        /// Positions every current tile for the current zoom, then gives the view the persistent
        /// tiles keyed by content along with the new tiles. Must run after ReadyVisibleTiles, which
        /// fills those collections.
        /// </summary>
        private void DisplayVisibleTiles()
        {            
            TileZoomInfo info = this.GetZoomInfo();

            for (int i = 0; i < this.CurrentTiles.Count; i++)
            {
                this.AssignTileLocation(info, this.CurrentTiles[i]);
            }

            Dictionary<object, ITileZoomTile> ptiles = new Dictionary<object, ITileZoomTile>();
            foreach (TileZoomTile tile in this.PersistentTiles.Keys)
            {
                // Dictionary.Add throws if two persistent tiles share a Content object or if a
                // Content is null.
                ptiles.Add(this.PersistentTiles[tile].Content, this.PersistentTiles[tile]);
            }

            this.Viewer.View.DisplayZoomTiles(ptiles, this.NewTiles, TileSize);
        }

        /// <summary>
        /// Converts the tile's window fractions to pixels at the current window scale, makes them
        /// relative to the visible rectangle, then divides by the corrective skew so positions
        /// match the unstretched viewport.
        /// </summary>
        private void AssignTileLocation(TileZoomInfo info, TileZoomTile tile)
        {
            Rect window = this.GetTileWindow(tile, info);

            double x1 = window.Left * info.ActualWidth;
            double y1 = window.Top * info.ActualHeight;

            double x2 = window.Right * info.ActualWidth;
            double y2 = window.Bottom * info.ActualHeight;

            // Despite their names, top holds the horizontal offset and left holds the vertical
            // offset.
            var top = x1 - info.ActualRect.Left;
            var left = y1 - info.ActualRect.Top;


            double width = x2 - x1;
            double height = y2 - y1;

            // Example: with a vertical skew of 9, a tile 900 pixels tall in the stretched space is
            // laid out 100 pixels tall.
            tile.XPosition = top / this._horizontalCorrectiveSkew;
            tile.YPosition = left / this._verticalCorrectiveSkew;
            tile.Width = width / this._horizontalCorrectiveSkew;
            tile.Height = height / this._verticalCorrectiveSkew;
        }

        /// <summary>
        /// Compares the new visible set with the tiles shown last time. Tiles still visible become
        /// persistent, other visible tiles are activated and listed as new, and tiles no longer
        /// visible are deactivated. Each tile comes from the cache by zoom level and position; on a
        /// miss it is created and cached, which can evict the least recently used tile.
        /// </summary>
        private void ReadyVisibleTiles()
        {                        
            TileZoomInfo info = this.GetZoomInfo();

            this.ExistingTiles.Clear();
            for (int i = 0; i < CurrentTiles.Count; i++)
            {
                var tile = CurrentTiles[i];
                // TileZoomTile has no equality override, so keys match by reference; a cache hit
                // returns the same instance, which is how a tile is recognised as persistent.
                this.ExistingTiles.Add(tile, tile);
            }

            this.CurrentTiles.Clear();
            this.PersistentTiles.Clear();
            this.NewTiles.Clear();

            for (int i = 0; i < this.VisibleTiles.Count; i++)
            {
                var visibleTileInfo = this.VisibleTiles[i];
                var actualTile = this.TileCache.GetTile(visibleTileInfo);
                if (actualTile == null)
                {
                    // A freshly created tile is never among the existing tiles, so it always ends
                    // up in NewTiles.
                    actualTile = this.AcquireTile(visibleTileInfo, info);
                    this.TileCache.AddTile(actualTile);
                    this._hasContent = true;
                }
                if (this.ExistingTiles.ContainsKey(actualTile))
                {                    
                    this.ExistingTiles.Remove(actualTile);
                    this.PersistentTiles.Add(actualTile, actualTile);
                } else {
                    this.ActivateTile(actualTile);
                    NewTiles.Add(actualTile);
                }

                this.CurrentTiles.Add(actualTile);
            }

            // Anything not matched above was shown in the last pass but is no longer visible.
            foreach (TileZoomTile key in this.ExistingTiles.Keys)
            {
                this.DeactivateTile(key); // deactivate these tiles
            }
        }

        private void DeactivateTile(TileZoomTile key)
        {
        }

        private void ActivateTile(TileZoomTile tile)
        {
        }

        /// <summary>
        /// Creates a tile with the next ID and asks the view for its content, passing the tile's
        /// window re-expressed relative to the viewer's effective viewport. Example: an effective
        /// window of (0.1, 0.1, 0.8, 0.8) and a tile window left of 0.5 give an adjusted left of
        /// (0.5 - 0.1) / 0.8 = 0.5.
        /// </summary>
        private TileZoomTile AcquireTile(TileZoomTileInfo tileInfo, TileZoomInfo info)
        {                     
            TileZoomTile tile = this.CreateTile(tileInfo);
            Rect tileWindow = this.GetTileWindow(tile, info);

            Rect effectiveWindow = this.GetEffectiveWindow();
            double effectiveWidth = 1.0 / effectiveWindow.Width;
            double effectiveHeight = 1.0 / effectiveWindow.Height;
            if (effectiveWindow.Width > effectiveWindow.Height)
            {
                effectiveWidth = 1.0 / effectiveWindow.Width;
                effectiveHeight = 1.0 / effectiveWindow.Height;
            }


            double adjustedLeft = (tileWindow.Left - effectiveWindow.Left) * effectiveWidth;
            double adjustedTop = (tileWindow.Top - effectiveWindow.Top) * effectiveHeight;
            double adjustedRight = (tileWindow.Right - effectiveWindow.Left) * effectiveWidth;
            double adjustedBottom = (tileWindow.Bottom - effectiveWindow.Top) * effectiveHeight;

            tileWindow = new Rect(adjustedLeft, adjustedTop, adjustedRight - adjustedLeft, adjustedBottom - adjustedTop);
            var content = this.Viewer.View.AcquireTileContent(tileWindow, tile, (int)TileSize);
            
            tile.Content = content;
            return tile;            
        }


        /// <summary>
        /// Expresses the viewer's effective viewport as fractions of its viewport rect; an empty
        /// effective viewport yields the unit rect, which leaves tile windows unchanged. Example:
        /// viewport (0, 0, 1000, 500) and effective (100, 50, 800, 400) give (0.1, 0.1, 0.8, 0.8).
        /// </summary>
        private Rect GetEffectiveWindow()
        {
            Rect viewport = this.Viewer.ViewportRect;
            Rect effective = this.Viewer.EffectiveViewport;

            if (effective.IsEmpty)
            {
                return new Rect(0, 0, 1, 1);
            }

            double effectiveLeft = (effective.Left - viewport.Left) / viewport.Width;
            double effectiveTop = (effective.Top - viewport.Top) / viewport.Height;
            double effectiveRight = (effective.Right - viewport.Left) / viewport.Width;
            double effectiveBottom = (effective.Bottom - viewport.Top) / viewport.Height;

            
            return new Rect(effectiveLeft, effectiveTop, effectiveRight - effectiveLeft, effectiveBottom - effectiveTop);
        }

        /// <summary>
        /// Returns the tile's rectangle in window units. Left and top are the tile's position times
        /// TileSize over the world size at the tile's zoom, and width and height are one TileSize
        /// in the same units; the variables named right and bottom hold sizes. Example: ZoomWidth
        /// 1024 puts tile x = 1 at left 0.5 with width 0.5.
        /// </summary>
        private Rect GetTileWindow(TileZoomTile tile, TileZoomInfo info)
        {
            var actualXPos = tile.Info.XPosition * TileSize;
            double left = actualXPos / info.ZoomWidth;
            var actualYPos = tile.Info.YPosition * TileSize;
            double top = actualYPos / info.ZoomHeight;

            double right = TileSize / info.ZoomWidth;
            double bottom = TileSize / info.ZoomHeight;

            return new Rect(left, top, right, bottom);
        }

        private TileZoomTile CreateTile(TileZoomTileInfo tileInfo)
        {
            int id = 0;
            id = this.tileID;
            this.tileID++;                        
            return new TileZoomTile() { Info = tileInfo, ID = id };
        }

        protected List<TileZoomTileInfo> VisibleTiles { get; set; }
        protected List<TileZoomTile> CurrentTiles { get; set; }

        /// <summary>
        /// Describes the current zoom. It gives the integer tile zoom level, the whole world's
        /// pixel size at that level (stored as ZoomWidth and ZoomHeight), and pixels per window
        /// unit at the current window (stored as ActualWidth and ActualHeight). It also gives the
        /// visible rectangle in those current-scale pixels (ActualRect). Each of the three pipeline
        /// steps calls this and gets the same result while the window and viewport stay unchanged.
        /// </summary>
        private TileZoomInfo GetZoomInfo()
        {
            var actualWindow = this.GetActualWindow(this.Window);
            int currentZoomLevel = this.GetZoomLevel(actualWindow);

            double zoomWidth = Math.Pow(2, currentZoomLevel) * TileSize;
            double zoomHeight = zoomWidth;
            // Example: a viewport 1000 wide inside a 1024 tile viewport at level 1 gives 1000 /
            // 1024 * 1024 = 1000.
            double actualWidth = (this.ActualViewport.Width / this.TileViewport.Width) * zoomWidth;
            double actualHeight = (this.ActualViewport.Height / this.TileViewport.Height) * zoomHeight;

            // Pixels per window unit at the current window: a 1000-pixel viewport showing a window
            // 0.5 wide gives 2000, so a window left of 0.25 maps to an ActualRect left of 500.
            double actualWidthRatio = this.ActualViewport.Width / actualWindow.Width;
            double actualHeightRatio = this.ActualViewport.Height / actualWindow.Height;
            double actualLeft = actualWindow.Left * actualWidthRatio;
            double actualTop = actualWindow.Top * actualHeightRatio;
            double actualRight = actualWindow.Right * actualWidthRatio;
            double actualBottom = actualWindow.Bottom * actualHeightRatio;

            TileZoomInfo info = new TileZoomInfo();
            info.ActualRect = new Rect(actualLeft, actualTop, actualRight - actualLeft, actualBottom - actualTop);
                        

            // The current-scale ratios go in as GetWindowAtZoom's actualWidth and actualHeight,
            // and the tile-level sizes as its zoomWidth and zoomHeight; actualRect and the level
            // are not read there.
            Rect zoomViewport = this.GetWindowAtZoom(this.Window, info.ActualRect, currentZoomLevel, actualWidthRatio, actualHeightRatio, actualWidth, actualHeight);
            double zoomLeft = zoomViewport.Left * actualWidth;
            double zoomTop = zoomViewport.Top * actualHeight;
            double zoomRight = zoomViewport.Right * actualWidth;
            double zoomBottom = zoomViewport.Bottom * actualHeight;

            info.ZoomRect = new Rect(zoomLeft, zoomTop, zoomRight - zoomLeft, zoomBottom - zoomTop);

            info.CurrentZoomLevel = currentZoomLevel;
            info.ZoomWidth = actualWidth;
            info.ZoomHeight = actualHeight;

            info.ActualWidth = actualWidthRatio;
            info.ActualHeight = actualHeightRatio;

            return info;
        }

        private Rect GetActualWindow(Rect window)
        {
            return window;
        }

        /// <summary>
        /// Keeps the window's center and scales its size by the ratio of current-scale to
        /// tile-level world size.
        /// </summary>
        private Rect GetWindowAtZoom(Rect window, Rect actualRect, int currentZoomLevel, double actualWidth, double actualHeight, double zoomWidth, double zoomHeight)
        {
            
            double trueCenterX = (window.Left + window.Right) / 2;
            double trueCenterY = (window.Top + window.Bottom) / 2;            

            double trueWidth = window.Width;
            double trueHeight = window.Height;
            trueWidth = trueWidth * actualWidth / zoomWidth;
            trueHeight = trueHeight * actualHeight / zoomHeight;

            double trueHalfWidth = trueWidth / 2;
            double trueHalfHeight = trueHeight / 2;

            return new Rect(trueCenterX - trueHalfWidth, trueCenterY - trueHalfHeight, trueWidth, trueHeight);
        }

        /// <summary>
        /// Lists every tile index that overlaps ActualRect at the current zoom level, row by row
        /// from top to bottom. Example: an ActualRect from 500 to 1500 with tiles 600 wide gives
        /// columns 0, 1 and 2. An edge that falls exactly on a tile boundary also includes the tile
        /// that starts there.
        /// </summary>
        private void DetermineVisibleTiles()
        {
            TileZoomInfo info = this.GetZoomInfo();

            // Width of one tile in current-scale pixels: TileSize stretched by the ratio of
            // current to tile-level world size.
            double tileWidth = TileSize * info.ActualWidth / info.ZoomWidth;
            double tileHeight = TileSize * info.ActualHeight / info.ZoomHeight;


            int currentTileLeft = (int)Math.Floor(info.ActualRect.Left / tileWidth);
            int currentTileTop = (int)Math.Floor(info.ActualRect.Top / tileHeight);
            int currentTileRight = (int)Math.Floor(info.ActualRect.Right / tileWidth);
            int currentTileBottom = (int)Math.Floor(info.ActualRect.Bottom / tileHeight);

            this.VisibleTiles.Clear();
            for (int y = currentTileTop; y <= currentTileBottom; y++)
            {
                for (int x = currentTileLeft; x <= currentTileRight; x++)
                {
                    this.VisibleTiles.Add(new TileZoomTileInfo() { XPosition = x, YPosition = y, ZoomLevel = info.CurrentZoomLevel });
                }
            }
        }
        
        /// <summary>
        /// Turns the window's scale into a level. It takes log2 of 1 over each side, floors or
        /// ceils it according to RoundDown, keeps the smaller of the two, adds MinZoomLevel, and
        /// truncates toward zero with the int cast. Example: a window 0.25 by 0.5 with MinZoomLevel
        /// 1.585 gives min(2, 1) + 1.585 = 2.585, so level 2.
        /// </summary>
        private int GetZoomLevel(Rect window)
        {
            var widthZoom = 1.0 / window.Width;
            var heightZoom = 1.0 / window.Height;
            double widthZoomLevel;
            double heightZoomLevel;

            if (this.RoundDown)
            {
                widthZoomLevel = Math.Floor(Math.Log(widthZoom, 2));
                heightZoomLevel = Math.Floor(Math.Log(heightZoom, 2));
            }
            else
            {
                widthZoomLevel = Math.Ceiling(Math.Log(widthZoom, 2));
                heightZoomLevel = Math.Ceiling(Math.Log(heightZoom, 2));
            }

            return (int)(Math.Min(widthZoomLevel, heightZoomLevel) + this.MinZoomLevel);
        }

        protected TileZoomTileCache TileCache { get; set; }

        /// <summary>
        /// Destroys all content in the view and empties the cache in one step, without calling
        /// DestroyTile for each tile.
        /// </summary>
        public void ClearTileCache()
        {
            // Skips destroying content until a tile has been cached or a window change has
            // happened since the last clear.
            if (this._hasContent == false)
            {
                return;
            }

            this._hasContent = false;
            this.Viewer.View.DestroyAllTileContent();
            this.TileCache.Clear();
        }

        /// <summary>
        /// Only sets the flag; tiles appear on the next window or grid-area change.
        /// </summary>
        public void Start()
        {
            this.Running = true;
        }

        /// <summary>
        /// Hides the tiles in the view but leaves the cache and its content in place.
        /// </summary>
        public void End()
        {
            this.Running = false;

            this.Viewer.View.HideZoomTiles();
        }

        public bool RoundDown { get; set; }

        /// <summary>
        /// Called by the cache when it evicts a tile.
        /// </summary>
        internal void DestroyTile(TileZoomTile tileZoomTile)
        {
            this.Viewer.View.DestroyTileContent(tileZoomTile);
        }

        /// <summary>
        /// PersistentTiles and NewTiles are left as they are; they are cleared at the start of the
        /// next ReadyVisibleTiles.
        /// </summary>
        internal void ClearVisible()
        {
            this.CurrentTiles.Clear();
            this.VisibleTiles.Clear();
            this.ExistingTiles.Clear();
        }
    }


    /// <summary>
    /// Result of GetZoomInfo, recomputed on each call and shared by the tiling steps.
    /// </summary>
    internal class TileZoomInfo
	{
        #region Properties

        #region ActualRect
        public Rect ActualRect
        {
            get;
            set;
        }
        #endregion //ActualRect

        #region ZoomRect
        public Rect ZoomRect
        {
            get;
            set;
        }
        #endregion //ZoomRect

        #region CurrentZoomLevel
        public int CurrentZoomLevel
        {
            get;
            set;
        }
        #endregion //CurrentZoomLevel

        #region ZoomWidth
        public double ZoomWidth
        {
            get;
            set;
        }
        #endregion //ZoomWidth

        #region ZoomHeight
        public double ZoomHeight
        {
            get;
            set;
        }
        #endregion //ZoomHeight

        #region ActualWidth
        public double ActualWidth
        {
            get;
            set;
        }
        #endregion //ActualWidth

        #region ActualHeight
        public double ActualHeight
        {
            get;
            set;
        }
        #endregion //ActualHeight

        #endregion //Properties
    }

    /// <summary>
    /// Identifies a tile by zoom level and grid position; the cache keys tiles by its string form.
    /// </summary>
    internal class TileZoomTileInfo : ITileZoomTileInfo
    {
        #region Properties

        #region ZoomLevel

        public int ZoomLevel
        {
            get;
            set;
        }

        #endregion //ZoomLevel

        #region XPosition

        public int XPosition
        {
            get;
            set;
        }

        #endregion //XPosition

        #region YPosition

        public int YPosition
        {
            get;
            set;
        }

        #endregion //YPosition

        #endregion //Properties

        /// <summary>
        /// Example: level 2, column 3, row 1 gives "2_3_1", so infos with equal values map to the
        /// same cache entry.
        /// </summary>
        public override string ToString()
        {
            return this.ZoomLevel + "_" + this.XPosition + "_" + this.YPosition;
        }
    }

    /// <summary>
    /// Least-recently-used store. The dictionary finds tiles by key, and the linked list orders
    /// them from least recently used at the front to most recently used at the back. Each tile
    /// keeps its own list node so it can be moved without a search.
    /// </summary>
    internal class TileZoomTileCache
    {
        private int _maxTiles;
        private TileZoomManager _owner;
        private Dictionary<string, TileZoomTile> _cache = new Dictionary<string, TileZoomTile>();
        private LinkedList<TileZoomTile> _mru = new LinkedList<TileZoomTile>();

        public TileZoomTileCache(int maxTiles, TileZoomManager owner)
        {
            this._maxTiles = maxTiles;
            this._owner = owner;
        }

        /// <summary>
        /// Starts a fresh list rather than removing nodes one by one; the view's content is
        /// destroyed separately by ClearTileCache, not here.
        /// </summary>
        public void Clear()
        {
            this._cache.Clear();
            this._mru = new LinkedList<TileZoomTile>();
        }

        /// <summary>
        /// Moves the tile to the back of the list, marking it most recently used; the tile's stored
        /// node must belong to the current list.
        /// </summary>
        public void Touch(TileZoomTile tileZoomTile)
        {
            this._mru.Remove(tileZoomTile.Node);
            this._mru.AddLast(tileZoomTile);
            tileZoomTile.Node = this._mru.Last;
        }

        /// <summary>
        /// Dictionary.Add throws on a key that is already cached, so the manager adds a tile only
        /// after GetTile misses. Eviction removes tiles from the front until the count fits; with a
        /// maximum of zero, the tile just added is evicted at once.
        /// </summary>
        public void AddTile(TileZoomTile tileZoomTile)
        {
            this._mru.AddLast(tileZoomTile);
            this._cache.Add(tileZoomTile.Info.ToString(), tileZoomTile);
            tileZoomTile.OwningCache = this;
            tileZoomTile.Node = this._mru.Last;

            while (this._cache.Count > this._maxTiles)
            {
                this.RemoveTile(this._mru.First.Value);
            }
        }

        /// <summary>
        /// Removes the tile from both structures and has the owner destroy its content in the view.
        /// </summary>
        private void RemoveTile(TileZoomTile tileZoomTile)
        {
            this._mru.Remove(tileZoomTile.Node);
            this._cache.Remove(tileZoomTile.Info.ToString());
            this._owner.DestroyTile(tileZoomTile);
        }

        /// <summary>
        /// A hit counts as a use and moves the tile to the most recently used end; a miss returns
        /// null.
        /// </summary>
        public TileZoomTile GetTile(TileZoomTileInfo info)
        {
            if (this._cache.ContainsKey(info.ToString()))
            {
                TileZoomTile zoomTile = this._cache[info.ToString()];
                zoomTile.Touch();
                return zoomTile;
            }
            return null;
        }
    }

    /// <summary>
    /// Pairs a tile's position info with its rendered content, its layout in the view and its place
    /// in the cache.
    /// </summary>
    internal class TileZoomTile : ITileZoomTile
    {
        #region Properties

        #region TileInfo
        public ITileZoomTileInfo Info
        {
            get;
            set;
        }
        #endregion //TileInfo

        #region OwningCache

        internal TileZoomTileCache OwningCache
        {
            get;
            set;
        }

        #endregion //OwningCache

        #region Node
        /// <summary>
        /// Gets the linked list node containing the instance.
        /// </summary>
        public LinkedListNode<TileZoomTile> Node
        {
            get;
            set;
        }
        #endregion //Node

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Notifies the owning <see cref="TileZoomTileCache"/> that the current (recyclable) <see cref="TileZoomTile"/> has been used.
        /// </summary>
        public void Touch()
        {
            // A tile that has not yet been added to a cache has no owner, so touching it does
            // nothing.
            if (OwningCache == null)
                return;

            OwningCache.Touch(this);
        }

        #endregion //Methods

        #region ITileZoomTile Members

        public object Content
        {
            get;
            set;
        }

        /// <summary>
        /// AssignTileLocation writes the pixel position and size on every display pass.
        /// </summary>
        public double XPosition
        {
            get;
            set;
        }

        public double Width
        {
            get;
            set;
        }

        public double YPosition
        {
            get;
            set;
        }

        public double Height
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned once from the manager's counter in CreateTile.
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        #endregion
    }
}
