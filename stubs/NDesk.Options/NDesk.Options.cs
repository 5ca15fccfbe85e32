// Stand-in for the NDesk.Options library, which is not served here: an assembly of that name with nothing in it,
// so that the About page can load it for its third-party notice. The program calls nothing of it.
