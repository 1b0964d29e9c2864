/*
 * jquery.raptorize.1.0.js: the SnowFall module's pop-up banner, a jQuery plugin.
 * jQuery('#DallaToPopupBanner_N').raptorize({enterOn:'timer', side, delayTime, animationDelay,
 * animationSpeed, imageSrc, redirect, tabModuleID}) on the view's hidden div: delayTime ms after
 * the call, the image imageSrc slides in from the side of the window that side names ('left' or
 * 'right') in animationSpeed ms, stays animationDelay ms, then slides back out the same way.
 * Clicking it opens redirect when that is not empty. 'timer' is the only enterOn there is.
 */
(function ($) {
    $.fn.raptorize = function (options) {
        var o = $.extend({ side: 'left', delayTime: 0, animationDelay: 0, animationSpeed: 0, imageSrc: '', redirect: '', tabModuleID: '' }, options);
        var side = o.side === 'right' ? 'right' : 'left';

        return this.each(function () {
            var holder = $(this);
            setTimeout(function () {
                var banner = $('<img alt="" />').attr('id', 'raptorizeBanner_' + o.tabModuleID)
                    .css({ position: 'fixed', bottom: 0, zIndex: 10000 }).css(side, '-100vw');
                banner.one('load', function () {
                    var hidden = {}, shown = {};
                    hidden[side] = -banner.outerWidth();
                    shown[side] = 0;
                    banner.css(hidden).animate(shown, o.animationSpeed).delay(o.animationDelay)
                        .animate(hidden, o.animationSpeed, function () { holder.hide().empty(); });
                });
                if (o.redirect) {
                    banner.css('cursor', 'pointer').on('click', function () { window.location.href = o.redirect; });
                }
                holder.append(banner).show();
                banner.attr('src', o.imageSrc);
            }, o.delayTime);
        });
    };
})(jQuery);
