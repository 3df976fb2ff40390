// Defines window.enableDragScroll, which EnableCardScrolling calls after its first render: in every
// element with the given class, pressing the mouse and dragging scrolls it sideways with the
// pointer, until the button is let go or the pointer leaves it.

window.enableDragScroll = function (namaClass) {
    for (const elemen of document.getElementsByClassName(namaClass)) {
        let ditekan = false;
        let awalX = 0;
        let awalScroll = 0;
        elemen.addEventListener("mousedown", e => {
            ditekan = true;
            awalX = e.pageX;
            awalScroll = elemen.scrollLeft;
        });
        elemen.addEventListener("mousemove", e => {
            if (!ditekan) {
                return;
            }
            e.preventDefault();
            elemen.scrollLeft = awalScroll - (e.pageX - awalX);
        });
        elemen.addEventListener("mouseup", () => ditekan = false);
        elemen.addEventListener("mouseleave", () => ditekan = false);
    }
};
