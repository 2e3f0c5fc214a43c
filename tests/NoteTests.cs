/*
 * Checks the note, notebook, document, driver-licence and phone-ring scripts. Each test builds the
 * objects with Scene's Make or Usable, switches off what the script should reveal and runs one
 * Frame before the first input. It then drives the script with Use, Enter or direct calls and
 * asserts which objects, controls and sounds change. Frozen and Free require the player
 * controller, both joysticks and the button bar to be all off or all on. Run adds a hundredth of a
 * second, so a step due exactly at the given time has fired.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public partial class NoteTests : Scene
{
    [Fact]
    public void Note()
    {
        // Usable puts the note on layer 8 with a solid box, so the camera placed by Use can hit it
        // with Interact.
        var note = Usable<NoteForMobile>();
        // These are switched off first so that Use is seen to turn them on.
        Off(note.note, note.hideButton);
        Frame();
        Use(note);
        Assert.True(Frozen && note.note.activeSelf && note.hideButton.activeSelf);
        // While the note shows, the Interact component and the icon bar are off as well as the
        // movement controls.
        Assert.False(interact.enabled || icons.activeSelf);
        // docAudio is the AudioSource on the DocumentMGR-tagged object that the Scene constructor
        // creates; played[^1] is the last clip sent to it.
        Assert.Equal(note.paperSound, docAudio.played[^1]);
        note.HideNoteImage();
        Assert.True(Free && interact.enabled && icons.activeSelf);
        Assert.False(note.note.activeSelf || note.hideButton.activeSelf);
        // Two plays in all: the paper sound on opening and one more clip on hiding.
        Assert.Equal(2, docAudio.played.Count);
    }

    [Fact]
    public void Scene1Note1()
    {
        var note = Usable<Note_EV_Scene01>();
        // Fill wires only engine types and leaves components from the game's own assembly, such as
        // Door, empty, so the test makes and sets them itself.
        note.door = Make<Door>();
        // The door starts open so that hiding the note can be seen to close it.
        note.door.open = true;
        note.radioSwitch = Make<RadioSwitch>();
        Off(note.note, note.deadmans, note.Knife, note.docuOBJ4);
        Frame();
        Use(note);
        Assert.True(Frozen && note.note.activeSelf);
        Assert.False(interact.enabled);
        note.HideNoteImage_01();
        Assert.True(Free && interact.enabled && note.docuOBJ4.activeSelf);
        Assert.False(note.door.open || note.note.activeSelf);
        // Just after hiding, deadmans is still off; it and the knife appear only after a short
        // delay.
        Assert.False(note.deadmans.activeSelf);
        Run(0.1f);
        Assert.True(note.noiseAudio.isPlaying && note.radioSwitch.isPlay && note.deadmans.activeSelf && note.Knife.activeSelf);
    }

    [Fact]
    public void Scene1Note2()
    {
        var note = Usable<Note_EV2_Scene01>();
        note.door = Make<Door>();
        note.door.open = true;
        Off(note.note, note.filterCanvas, note.femaleTrig, note.enemy);
        Frame();
        Use(note);
        Assert.True(Frozen && note.note.activeSelf);
        note.HideNoteImage_02();
        Assert.True(Free && interact.enabled && note.filterCanvas.activeSelf && note.femaleTrig.activeSelf && note.enemy.activeSelf);
        // Fill left fire on as a fresh object, so finding it off shows that HideNoteImage_02
        // switched it off.
        Assert.False(note.fire.activeSelf || note.door.open || note.note.activeSelf);
    }

    [Fact]
    public void Notebook()
    {
        var open = Make<NoteBookOpen>();
        var book = Make<MyNote>();
        // Fill gave myNote a new empty object, so it is pointed at the notebook's own object
        // instead.
        open.myNote = book.gameObject;
        Off(book.gameObject, book.noteButton);
        Frame();
        open.OpenMyNote();
        Frame();
        // Opening the notebook hides the opener itself and shows page 1 with note1.
        Assert.False(open.gameObject.activeSelf);
        Assert.True(book.gameObject.activeSelf && book.page1 && book.note1.activeSelf);
        book.NextPage();
        Frame();
        Assert.True(book.page2 && book.note2.activeSelf);
        Assert.False(book.page1 || book.note1.activeSelf);
        // Three more NextPage calls go 2→3→4→1, so the fourth page wraps round to the first.
        book.NextPage();
        book.NextPage();
        book.NextPage();
        Assert.True(book.page1);
        // BackPage from page 1 wraps back to page 4.
        book.BackPage();
        Frame();
        Assert.True(book.page4 && book.note4.activeSelf);
        foreach (var name in new[] { "n1", "n24", "a1", "a9" })
        {
            // Names starting with "n" map to NoteN and the rest to NoteaN, so n24 gives Note24 and
            // a9 gives Notea9; "Close" is appended for the matching hide method.
            string view = name.StartsWith("n") ? "Note" + name.Substring(1) : "Notea" + name.Substring(1);
            var target = (GameObject)typeof(MyNote).GetField(name).GetValue(book);
            target.SetActive(false);
            typeof(MyNote).GetMethod(view).Invoke(book, null);
            Assert.True(target.activeSelf);
            // While a single note is open, the back, next and close buttons are hidden.
            Assert.False(book.back.activeSelf || book.next.activeSelf || book.close.activeSelf);
            typeof(MyNote).GetMethod(view + "Close").Invoke(book, null);
            Assert.False(target.activeSelf);
            Assert.True(book.back.activeSelf && book.next.activeSelf && book.close.activeSelf);
        }
        book.CloseMyNote();
        Assert.False(book.gameObject.activeSelf || book.page4);
        Assert.True(book.noteButton.activeSelf);
        // Of every call above, only one clip, fx2, reaches the camera's AudioSource.
        Assert.Equal(new[] { book.fx2 }, camAudio.played);
    }

    [Fact]
    public void Documents()
    {
        var docs = Make<Document_000>();
        Off(docs.note1, docs.note2, docs.note3);
        // No Frame runs first: each Docu and HideDocu call switches only its own note, and the
        // change is seen at once.
        docs.Docu1();
        docs.Docu3();
        Assert.True(docs.note1.activeSelf && docs.note3.activeSelf);
        Assert.False(docs.note2.activeSelf);
        docs.HideDocu1();
        docs.Docu2();
        Assert.False(docs.note1.activeSelf);
        Assert.True(docs.note2.activeSelf);
        docs.HideDocu2();
        docs.HideDocu3();
        Assert.False(docs.note2.activeSelf || docs.note3.activeSelf);
    }

    [Fact]
    public void DriverLicense()
    {
        var license = Usable<DriverLicense>();
        Off(license.note, license.showOBJ, license.hideButton);
        var spawn = Make<LicenseSpown>();
        Off(spawn.license, spawn.ChasingFemale);
        Frame();
        Use(license);
        Assert.True(Frozen && license.note.activeSelf && license.showOBJ.activeSelf && license.hideButton.activeSelf);
        // hideOBJ was left on by Fill, so finding it off shows that Use switched it off.
        Assert.False(interact.enabled || license.hideOBJ.activeSelf || license.Icons.activeSelf);
        license.HideLicenseImage();
        // showOBJ stays on after the image is hidden.
        Assert.True(Free && interact.enabled && license.Icons.activeSelf && license.showOBJ.activeSelf);
        Assert.False(license.note.activeSelf || license.hideButton.activeSelf);
        // The spawn trigger is entered by an Untagged object rather than the player, and it still
        // fires.
        Enter(spawn, Mover("Untagged"));
        Assert.True(spawn.license.activeSelf && spawn.ChasingFemale.activeSelf && spawn.audioSource.isPlaying);
        Assert.Equal(0.15f, spawn.lighting.intensity);
        // Gone is true once the object has been destroyed.
        Assert.True(Gone(spawn.model) && Gone(spawn.cols));
    }

    [Fact]
    public void Phone()
    {
        var ring = Make<RingingPhone>();
        ring.stopColl.SetActive(false);
        var stop = Make<PhonRingStop>();
        // The stopper shares the ringing phone's source, so stopping it can be observed.
        stop.audioSource = ring.audioSouce;
        // An object tagged HousePhone with its own AudioSource; the drawer and PC-room triggers
        // are expected to start it ringing.
        var phone = Mover("HousePhone").AddComponent<AudioSource>();
        var drawer = Make<DrawertoRingPhoneColl>();
        var pcRoom = Make<PCroomRingingPhoneColl>();
        Off(drawer.license, drawer.ringStopper, pcRoom.ringStopper, pcRoom.paintingIMG2);
        var male = Make<PhoneRingStop_MaleSpawnTrigger>();
        male.door = Make<Door>();
        male.door.isLocked = true;
        Off(male.male, male.maleStarter);
        Frame();
        Enter(ring);
        // Entering starts the ring, switches on the stop collider and destroys the ring trigger.
        Assert.True(ring.audioSouce.isPlaying && ring.stopColl.activeSelf && Gone(ring));
        Enter(stop);
        Assert.False(ring.audioSouce.isPlaying || stop.gameObject.activeSelf);
        Enter(drawer);
        // With the extra hundredth, the phone is still silent 6.61 s after entering and ringing by
        // 6.72 s.
        Run(6.6f);
        Assert.False(phone.isPlaying);
        Run(0.1f);
        Assert.True(phone.isPlaying && drawer.license.activeSelf && drawer.ringStopper.activeSelf && Gone(drawer));
        // The phone is stopped so that the PC-room trigger's ring can be detected afresh.
        phone.Stop();
        Enter(pcRoom);
        Assert.True(pcRoom.paintingIMG2.activeSelf);
        Assert.False(pcRoom.paintingIMG.activeSelf);
        // Here the phone is silent at 12.91 s and ringing by 13.07 s.
        Run(12.9f);
        Assert.False(phone.isPlaying);
        Run(0.15f);
        Assert.True(phone.isPlaying && pcRoom.ringStopper.activeSelf && Gone(pcRoom));
        // The source is started so that entering the trigger can be seen to stop it.
        male.audioSource.Play();
        Enter(male);
        Assert.False(male.audioSource.isPlaying || male.door.isLocked);
        Assert.True(male.door.open);
        Assert.Equal(0.7f, male.lighting.intensity);
        // About two seconds later the male and its starter are on, and the stop collider and the
        // trigger are destroyed.
        Run(2);
        Assert.True(male.male.activeSelf && male.maleStarter.activeSelf && Gone(male.stopCol) && Gone(male));
    }
}
