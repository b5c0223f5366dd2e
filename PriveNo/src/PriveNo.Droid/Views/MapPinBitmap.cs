/*
 * Draws an 80-pixel square map pin bitmap: a filled circle in the color the palette gives for the
 * place type, with a centered bold label. It can also wrap the bitmap as a BitmapDescriptor for
 * Google Maps markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Maps.Model;
using Android.Graphics;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme.App;

namespace PriveNo.Droid.Views
{
    public class MapPinBitmap
    {
        public static BitmapDescriptor CreateBitmapDescriptor(IPlace place)
        {
            return BitmapDescriptorFactory.FromBitmap(CreateBitmap(place));
        }

        public static Bitmap CreateBitmap(IPlace place)
        {
            return CreateBitmap(place.Type, place.Number.ToString());
        }

        public static Bitmap CreateBitmap(ePlaceType type, string text = "")
        {
            // Scene pins show the given text, such as the place number, when it is non-empty.
            // Every other type, or empty text, shows the dictionary's abbreviation for the type.
            var textToDisplay = ePlaceType.Scene == type && !string.IsNullOrEmpty(text) ? text : LFTheme.Instance.Dictionary.GetAbbreviationForPlaceType(type).Value;
            var pinColor = LFTheme.Instance.ColorPalette.MapPinColorForType(type);
            var paint = new Paint();
            paint.SetARGB(pinColor.Alpha, pinColor.R, pinColor.G, pinColor.B);
            paint.TextSize = 36;
            paint.TextAlign = Android.Graphics.Paint.Align.Center;
            paint.SetTypeface(LFTheme.Instance.FontCatalogue.BoldFontOfSize(36).Typeface);
            var bitmap = Bitmap.CreateBitmap(80, 80, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            var x = 40;
            // The radius is 40, so the circle centered at (40, 40) fills the bitmap edge to edge.
            var radius = Math.Min(80, 80) / 2;
            canvas.DrawCircle(x, x, radius, paint);
            paint.Color = LFTheme.Instance.ColorPalette.MapPinTitleColor.Color;
            // Ascent is negative, so subtracting half of descent plus ascent lowers the baseline
            // to center the glyphs vertically. For example, ascent -34 and descent 8 give y = 40 +
            // 13 = 53.
            canvas.DrawText(textToDisplay, x, x - (paint.Descent() + paint.Ascent()) / 2, paint);

            return bitmap;
        }
    }
}
